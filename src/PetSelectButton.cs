/*
 * Previous/next pet browser. BtnNo 0 steps the shared index i down and BtnNo 1 steps it up, within
 * 0–20. Each step parks every pet at x = 9 with its audio off, then moves the chosen pet to x = 0
 * and enables its audio. The index starts from AppController.PetNumber.
 */
using UnityEngine;

public class PetSelectButton : MonoBehaviour {

	public GameObject[] Pets;
	public int BtnNo;
	Animator Anim;
	AudioSource[] PetsAudio = new AudioSource[21];
	/// <summary>
	/// Static, so every PetSelectButton in the scene shares this index and both buttons stay in
	/// step.
	/// </summary>
	public static int i=0;

	// Use this for initialization
	void Awake()
	{
		i = AppController.PetNumber;
		for(int j=0; j<Pets.Length; j++)
		{
			PetsAudio[j] = Pets[j].transform.GetChild(0).gameObject.GetComponent<AudioSource>();
		}
		Anim = gameObject.GetComponent<Animator> ();
		DisableObj ();
		PetsAudio [i].enabled = true;
		Pets [i].transform.position = new Vector3 (0,Pets [i].transform.position.y,Pets [i].transform.position.z);
	}

	// Update is called once per frame
	void Update () 
	{
		if (Utility.isClicked_2D (collider2D) && AppController.DialogueBgTouch) {

			//Sound 
			Utility.SoundPollInitCall();
			Anim.SetTrigger("Tapped");
			if (BtnNo == 0) 
			{
				if(i>=1 && i<=20)
				{
					DisableObj (); 
					i--;
					PetsAudio [i].enabled = true;
					Pets [i].transform.position = new Vector3 (0,Pets [i].transform.position.y,Pets [i].transform.position.z);
				}
			}
			if (BtnNo == 1) 
			{
				if(i>=0 && i<20)
				{
					DisableObj ();
					i++;
					PetsAudio [i].enabled = true;
					Pets [i].transform.position = new Vector3 (0,Pets [i].transform.position.y,Pets [i].transform.position.z);
				}
			}
		}
	}

	void DisableObj()
	{
		// Walks indices 0 to 20 regardless of Pets.Length, so Pets is expected to hold 21 entries.
		for(int j=0; j<=20; j++)
		{
			PetsAudio[j].enabled = false;
			Pets[j].transform.position = new Vector3 (9,Pets [j].transform.position.y,Pets [j].transform.position.z);
		}


	}
}
