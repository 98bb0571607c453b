/*
 * Runs the shower step of the wash. Holding a touch on the shower plays water and fades the pet's
 * dirt sprite. A release after five seconds of holding in total finishes the wash: foam turns off,
 * the pet's droplets child appears, and the tutorial hand moves to the towel. Shower then enables
 * the towel's collider 1.5 seconds later. The script depends on ActivatePetOnAwake.PetInstantiate
 * and on the order of the pet's children.
 */
using UnityEngine;

public class ShowerTouchScript : MonoBehaviour 
{
	bool detected;
	bool ShowerDone;
	/// <summary>
	/// True until the first touch, so the Wash trigger and the dirt lookup happen only once.
	/// </summary>
	bool Trigger = true;
	float time;
	
	public GameObject Towel;
	
	SpriteRenderer Dirt;
	Color DirtColor;
	
	void Start () 
	{
	
	}	
	
	void Update () 
	{		
		if(Utility.isTouched()) 
		{
		if(Utility.getTouched_Phase2D(0) == TouchPhase.Began && Utility.isClicked_2D(this.collider2D))
		{
		this.gameObject.transform.GetChild(0).gameObject.SetActive(true);	//shower Effect
			
			if(Trigger)
			{
			ActivatePetOnAwake.PetInstantiate.GetComponent<Animator>().SetTrigger("Wash");
			ActivatePetOnAwake.PetInstantiate.gameObject.transform.GetChild(3).gameObject.SetActive(true);
			Dirt = ActivatePetOnAwake.PetInstantiate.gameObject.transform.GetChild(3).gameObject.GetComponent<SpriteRenderer>();
            DirtColor = Dirt.color;
			Trigger = false;
			}
			
			if(AppController.SoundChk)
			{
			audio.Play();
			}
		
		detected = true;
		}
		 
		
		 if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected)
		 {
			
			audio.Stop();
			this.gameObject.transform.GetChild(0).gameObject.SetActive(false);		
			detected = false;
			
			// time adds up over all holds, so several short holds can also reach 5 seconds.
			if(time >= 5)
			{
				
			ShowerDone = true;
			ActivatePetOnAwake.PetInstantiate.GetComponent<Animator>().SetTrigger("WashDone");
			ActivatePetOnAwake.PetInstantiate.gameObject.transform.GetChild(0).gameObject.SetActive(false);
			ActivatePetOnAwake.PetInstantiate.gameObject.transform.GetChild(1).gameObject.transform.GetChild(0).GetComponent<Animator>().SetTrigger("FoamOff");
			ActivatePetOnAwake.PetInstantiate.gameObject.transform.GetChild(1).gameObject.transform.GetChild(1).GetComponent<Animator>().SetTrigger("FoamOff");
			ActivatePetOnAwake.PetInstantiate.gameObject.transform.GetChild(2).gameObject.SetActive(true);
			
			GameObject Hand = GameObject.FindGameObjectWithTag("HandTutorial"); 
			
			 if (Hand)
			 {
			 Hand.GetComponent<Animator>().SetTrigger("Towel");
			 }
			
			}
			
		 }
		 
		 // While held, alpha drops 0.5 per second, so it goes from 1 to 0 in two seconds. Dirt is
		 // already fetched here because detected is first set on the same touch that fetches it.
		 if(detected)
		 {
			time += Time.deltaTime;
			DirtColor.a -= 0.5f * Time.deltaTime;
			Dirt.color = DirtColor;
		 }
		
		 // Handled once. The collider is turned off so the shower cannot start again, and Shower
		 // runs 1.5 seconds later.
		 if(ShowerDone)  
		 {
		   ShowerDone = false;

		   this.gameObject.collider2D.enabled = false;
			    
		   Invoke("Shower",1.5f);
		   
		 }	
		
      }
	}
	
	void Shower()
	{
		this.gameObject.GetComponent<Animator>().SetTrigger("DectivateShower"); 
		this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
		this.Towel.collider2D.enabled = true;
	}
	
	void ShowerParticlesOff()
	{
		this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
	} 
	
}
