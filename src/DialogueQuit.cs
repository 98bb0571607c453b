using UnityEngine;

public class DialogueQuit : MonoBehaviour
{
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{ 
		
		if(Utility.isClicked_2D(this.collider2D))		
		{
			Utility.SoundPollInitCall();
			gameObject.GetComponent<Animator>().SetTrigger("Tapped");
			Invoke("Waitt",0.5f);
		}
		
		
	}
	void Waitt()
	{
		// Quits only after the tap animation has played for half a second.
		Application.Quit();

		
	}
}
