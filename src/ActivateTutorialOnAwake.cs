/*
 * Spawns the current pet's tutorial prefab at a fixed position when the scene starts.
 */
using UnityEngine;

public class ActivateTutorialOnAwake : MonoBehaviour {
	public Transform[] TutsPrefab;

	void Start () {
		Instantiate(TutsPrefab[AppController.PetNumber],new Vector3(-2.2671f,4.0457f,0), Quaternion.identity);
	}

	void Update () {
	
	}
}
