/*
 * Spawns the pet chosen by AppController.PetNumber at wake-up and keeps it in a static field that
 * the shower, soap and towel scripts read. It then starts an animation that depends on the scene
 * name.
 */
using UnityEngine;

public class ActivatePetOnAwake : MonoBehaviour 
{
	public GameObject[] Pets;
	public static GameObject PetInstantiate;
	
	
	void Awake()
	{
		// PetNumber indexes Pets directly, so it must lie within the array; the copy spawns at the
		// prefab's own position.
		PetInstantiate = Instantiate(
			Pets[AppController.PetNumber], 
			Pets[AppController.PetNumber].transform.position, 
			Quaternion.identity) as GameObject;
		
		
		if(Application.loadedLevelName == "Washroom")
		{
			PetInstantiate.GetComponent<Animator>().SetTrigger("Washing");
		}
		if(Application.loadedLevelName == "MedicalRoom")
		{
			PetInstantiate.GetComponent<Animator>().SetTrigger("Treatment");
		}
		if(Application.loadedLevelName == "Kitchen")
		{
			PetInstantiate.GetComponent<Animator>().SetTrigger("Eating");
		}
	}		
	
	void Update()
	{
		
	}
}
