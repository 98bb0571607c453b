/*
 * Lets one touch drag the soap or brush and lathers the pet while the object overlaps the pet's
 * collider. The object keeps its grab offset from the finger and returns to its starting point on
 * release. Once overlap time reaches four seconds, a release starts the shower animation on Brush,
 * moves the tutorial hand to the shower, and hides Foam and this object.
 */
using UnityEngine;

public class SoapDragFunctionality : MonoBehaviour {
	
	private Vector2 offSet;
	private GameObject  Pet;
	
	private bool detected;
	
	private Vector3 initialPosition; 
	
	public LayerMask  layerToDetect;
	
	float time; 
	
	public GameObject Brush;
	public GameObject Foam;
	
	void Start()
	{
		// Saved once, so every release returns the object to the point where the scene placed it.
		initialPosition = this.gameObject.transform.position;
	}
	
	void Update()
	{
		if(Utility.isTouched())
		{
		if((Utility.getTouched_Phase2D(0) == TouchPhase.Began) && this.collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2(),layerToDetect))
		{
			// Keeps the gap between object and finger, so the object does not jump to centre under
			// the touch.
			offSet = new Vector2(transform.position.x - Utility.getPositionVector2().x,transform.position.y - Utility.getPositionVector2().y);
			detected = true;
		}
		
		
		if(detected == true)  
		{ 
				
			if(this.gameObject.name == "Brush")
			{
			this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
			ActivatePetOnAwake.PetInstantiate.GetComponent<Animator>().SetTrigger("Wash");
			}

			if (this.collider2D.bounds.Intersects (ActivatePetOnAwake.PetInstantiate.collider2D.bounds)) 
			{

				// time counts only frames with overlap and is never reset, so it adds up across
				// several drags.
				time += Time.deltaTime;
				ActivatePetOnAwake.PetInstantiate.gameObject.transform.GetChild(0).gameObject.SetActive(true);
				ActivatePetOnAwake.PetInstantiate.gameObject.transform.GetChild(1).gameObject.transform.GetChild(0).GetComponent<Animator>().SetTrigger("FoamOn");
				ActivatePetOnAwake.PetInstantiate.gameObject.transform.GetChild(1).gameObject.transform.GetChild(1).GetComponent<Animator>().SetTrigger("FoamOn");
			}
			
			transform.position = new Vector3(Utility.getPositionVector2().x + offSet.x , Utility.getPositionVector2().y + offSet.y,0f);
		
		}
		
		// This check does not test detected, so any release resets the position and can end the
		// step once time reaches 4.
		if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
		{
			detected = false;
			
			if(this.gameObject.name == "Brush")
			{
			this.gameObject.transform.GetChild(0).gameObject.SetActive(false);		
			}
			
			if(time >= 4)
			{
				
			Brush.GetComponent<Animator>().SetTrigger("ActivateShower"); 
				
				
			GameObject Hand = GameObject.FindGameObjectWithTag("HandTutorial"); 
				
				 if (Hand)
				 {
				 Hand.GetComponent<Animator>().SetTrigger("Shower");
				 }
				
			Foam.SetActive(false);
			this.gameObject.SetActive(false);
		
			}
			
			this.transform.position = initialPosition;
		}
		}
	}
}
