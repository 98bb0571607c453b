using UnityEngine;

public class MedEatingDone : MonoBehaviour {
	public static int MedCount = 0;
	
	/// <summary>
	/// Reset per scene, because a static count survives scene loads.
	/// </summary>
	void Awake () {
		MedCount = 0;
	}

	void Update () {
		if(MedCount == 3) {
			ActivatePetOnAwake.PetInstantiate.GetComponent<Animator>().SetTrigger("EatingDone");
			Invoke("YieldWait",2);
			// Once, not each frame: one trigger and one call for the loading screen.
			enabled = false;
		}
	}
	
void YieldWait () {
			GameObject.Find("LoadingScreen").transform.GetChild(0).gameObject.SetActive(true);
		}
}
