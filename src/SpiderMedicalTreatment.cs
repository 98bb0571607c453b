/*
 * Steps through six treatment animations, Treatment1 to Treatment6, one per tap. Taps are ignored
 * after each step until AllowClick runs. MedicalDone shows the first child of the "Medicine"
 * object.
 */
using UnityEngine;

public class SpiderMedicalTreatment : MonoBehaviour {

	public AudioClip[] array;
	private int i=1;
	private bool isClickedAllow=true;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Utility.isClicked_2D (collider2D) && (i>=1 && i<=6) && isClickedAllow)
		{
			gameObject.GetComponent<Animator> ().SetTrigger ("Treatment"+i);
			i++;
			isClickedAllow=false;
		}
	}

	void AllowClick()
	{
		isClickedAllow = true;
	}

	void MedicalDone () {
		GameObject.Find ("Medicine").transform.GetChild (0).gameObject.SetActive (true);
	}

	/// <summary>
	/// The parameter i hides the step counter field and only indexes array.
	/// </summary>
	void PlaySound(int i)
	{
		if (AppController.SoundChk) {
			audio.PlayOneShot (array [i]);
		}
	}

	void StopSound()
	{
		audio.Stop();
	}
}
