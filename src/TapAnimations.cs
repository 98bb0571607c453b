/*
 * Plays pet reactions when a body part is tapped. Each tap logs a play event and sends Tapped
 * unless the pet's Animator is in Idle. For part 1 or part 2 it also fires a random ActionN
 * trigger drawn from that part's range.
 */
using UnityEngine;

public class TapAnimations : MonoBehaviour {

	public int MinRandValue;
	public int MaxRandValue;
	public int MinRandValueSad;
	public int MaxRandValueSad;
	public GameObject Pet;
	public int PetBodyPartNo;
	Animator PetPlayAnim;
	public AudioClip[] array;
	// Use this for initialization
	void Start () 
	{
		PetPlayAnim = Pet.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Utility.isClicked_2D (collider2D))
		{
			PetLog.LogPetPlay ("PetPlay");
			if (!(PetPlayAnim.GetCurrentAnimatorStateInfo (0).IsName ("Idle"))) 
			{
				PetPlayAnim.SetTrigger ("Tapped"); 
			}
			if (PetBodyPartNo == 1) {
				int rand = 0;
				// Integer Random.Range excludes its maximum; for example, Min 1 and Max 4 picks
				// Action1, Action2 or Action3.
				rand = Random.Range (MinRandValue, MaxRandValue);
				PetPlayAnim.SetTrigger ("Action" + rand);
			}

			if(PetBodyPartNo == 2)
			{
				int rand = 0;
				rand = Random.Range (MinRandValueSad, MaxRandValueSad);
				PetPlayAnim.SetTrigger ("Action" + rand);
			}
		}
	}

	void PlaySound(int i)
	{
		audio.Stop();
		audio.PlayOneShot (array [i]);
	}

	void StopSound()
	{
		audio.Stop();
	}
}
