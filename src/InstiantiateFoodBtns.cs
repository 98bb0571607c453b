/*
 * On load, spawns the free and paid food buttons for the current pet at set positions. It keeps
 * them in static fields so InstantiateFood can destroy both.
 */
using UnityEngine;

public class InstiantiateFoodBtns : MonoBehaviour {
	public Vector3 FreeFoodPos;
	public Vector3 PaidFoodPos;
	public GameObject [] FreeFoodBtn;
	public GameObject [] PaidFoodBtn;

	public static GameObject FreeFoodButton;
	public static GameObject PaidFoodButton;
	
	void Awake () {		
		FreeFoodButton = Instantiate(FreeFoodBtn[AppController.PetNumber], FreeFoodPos, FreeFoodBtn[AppController.PetNumber].transform.rotation) as GameObject;
		PaidFoodButton = Instantiate(PaidFoodBtn[AppController.PetNumber], PaidFoodPos, PaidFoodBtn[AppController.PetNumber].transform.rotation) as GameObject;
	}

	void Update () {
	
	}
}
