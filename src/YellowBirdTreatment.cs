/*
 * Runs a stitch-and-bandage treatment. Taps one to seven play Needle0 to Needle6 and show
 * Stitches[0] to Stitches[6]. After seven taps the bandage's "In" trigger fires. When
 * BandageCount, which is set from outside, reaches 2, the stitches hide and "Done" fires.
 */
using UnityEngine;

public class YellowBirdTreatment : MonoBehaviour {

	int i=0;
	bool BandageDone = false;
	[HideInInspector]
	public int BandageCount=0;
	public GameObject[] Stitches;
	public GameObject Bandage;
	public GameObject Needle;
	Animator NeedleAnim;
	Animator bandageAnim;
	Animator myAnim;

	// Use this for initialization
	void Awake () 
	{
		bandageAnim = Bandage.GetComponent<Animator> ();
		myAnim = GetComponent<Animator> ();
		NeedleAnim = Needle.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Utility.isClicked_2D (collider2D) && (i>=0 && i<=6)) 
		{
			NeedleAnim.SetTrigger("Needle"+i);
			Stitches[i].SetActive (true);
			i++;
		}
		
		if (i==7) 
		{
			bandageAnim.SetTrigger("In");
		}
		
		if (!BandageDone && BandageCount == 2) 
		{
			for (int j = 0; j < Stitches.Length; j++) 
			{
				Stitches[j].SetActive (false);
			}
			// BandageDone makes this block run only once, even though BandageCount stays at 2.
			BandageDone = true;
			myAnim.SetTrigger("Done");
		}
	}

	
	void TreatmentDone () {
		transform.root.GetComponent<Animator>().SetTrigger("AfterTreatment");
	}
}
