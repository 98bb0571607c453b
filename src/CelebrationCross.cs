using UnityEngine;

public class CelebrationCross : MonoBehaviour {

	Animator myAnim;
	
	// Use this for initialization
	void Awake()
	{
		myAnim = gameObject.transform.parent.GetComponent<Animator>();
	}
	// Update is called once per frame
	void Update () 
	{
		// Ignores taps while a screenshot is being taken.
		if(Utility.isClicked_2D(this.collider2D) && !FBShare.takingSS) 
		{
			Utility.SoundPollInitCall();
			gameObject.GetComponent<Animator>().SetTrigger("Tapped");
			// The half-second delay lets the tap animation play before the parent dialogue closes.
			Invoke("Waitt",0.5f);
		}
	}
	void Waitt()
	{
		myAnim.SetTrigger("Deactivate");
	}
}
