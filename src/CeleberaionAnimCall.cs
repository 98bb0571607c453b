/*
 * Starts one of four celebration animations at random and can reveal the first child of the
 * LoadingScreen object; it also carries the same sound helpers as Audio.
 */
using UnityEngine;

public class CeleberaionAnimCall : MonoBehaviour 
{
	private GameObject LoadingScreen;
	public AudioClip[] array;
	
	void Awake()
	{
		LoadingScreen = GameObject.Find("LoadingScreen").transform.GetChild(0).gameObject;
	}
	// Use this for initialization
	void Start () 
	{
		// Integer Random.Range excludes its upper bound, so the trigger is one of C1 to C4.
		int randNo = Random.Range(1,5);
		gameObject.GetComponent<Animator>().SetTrigger("C" + randNo );
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void ActivateLoadingScreen()
	{
		LoadingScreen.SetActive(true);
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
