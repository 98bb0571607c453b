/*
 * Lets one touch drag the towel over the pet to dry it, and plays the droplets animation while the
 * two colliders overlap. A release after four seconds of overlap in total hides the droplets,
 * triggers the pet's Attention animation, disables the towel, and shows LoadingScreen three
 * seconds later. An earlier release freezes the droplets animation.
 */
using UnityEngine;

public class TowelDragFunctionality : MonoBehaviour 
{
	private Vector2 offSet;
	private GameObject  Pet;
	private Animator DropletsAnim;
	
	private bool detected;
	
	private Vector3 initialPosition; 
	
	public LayerMask  layerToDetect;
	
	float time;
	
	public GameObject LoadingScreen;
	
	void Start()
	{ 
		// Reads the pet's child 2, so the pet must exist by now; ActivatePetOnAwake spawns it in
		// Awake, which runs before Start in the same scene.
		DropletsAnim =  ActivatePetOnAwake.PetInstantiate.gameObject.transform.GetChild(2).gameObject.GetComponent<Animator>();
		initialPosition = this.gameObject.transform.position;
	}
	
	void Update()
	{
		if(Utility.isTouched())
		{
		if((Utility.getTouched_Phase2D(0) == TouchPhase.Began) && this.collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2(),layerToDetect))
		{
			offSet = new Vector2(transform.position.x - Utility.getPositionVector2().x,transform.position.y - Utility.getPositionVector2().y);
			detected = true;
		}
		  
		
		if(detected == true)
		{   
			if (this.collider2D.bounds.Intersects (ActivatePetOnAwake.PetInstantiate.collider2D.bounds)) 
			{
			
			DropletsAnim.SetTrigger("DropDisappear");
			DropletsAnim.speed = 1.0f;
			time += Time.deltaTime;
			}
			
			transform.position = new Vector3(Utility.getPositionVector2().x + offSet.x , Utility.getPositionVector2().y + offSet.y,0f);
		}
		
		 if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended && detected)
		 {
			detected = false;
			
			if(time >= 4)
			{
			ActivatePetOnAwake.PetInstantiate.gameObject.transform.GetChild(2).gameObject.SetActive(false);
			ActivatePetOnAwake.PetInstantiate.GetComponent<Animator>().SetTrigger("Attention");
			Invoke("ActiveLoadingScreen",3);
			collider2D.enabled = false;
			}
			else
			{
			// Speed 0 pauses the droplets where they are; the next overlap sets the speed back to
			// 1.
			DropletsAnim.speed = 0.0f;
			}
				
			this.transform.position = initialPosition;
		 }
		}
	}
	
	void ActiveLoadingScreen()
	{
		LoadingScreen.SetActive(true);
	}
}
