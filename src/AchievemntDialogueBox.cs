/*
 * Plays the achievement popup animation; the Animator sits in a static field so the static
 * ShowAchievement needs no instance reference, which requires some instance's Awake to have run
 * first.
 */
using UnityEngine;
	
public class AchievemntDialogueBox : MonoBehaviour {
	
	static Animator myAnim;
	
	public AudioClip[] array;

	// Use this for initialization
	void Awake()
	{
		
		myAnim = gameObject.GetComponent<Animator>();
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	static public void ShowAchievement()
	{
				
		myAnim.SetTrigger("Active");		
		
	}
	void HideAchievemnt()
	{
		
		myAnim.SetTrigger("Deactivate");		
	}
	void PlaySound(int i){
		
		if(AppController.SoundChk){
			audio.PlayOneShot(array[i]);
		}
	}
	void StopSound(){
		audio.Stop();
	}
}
