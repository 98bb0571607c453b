/*
 * On wake, gives the particle system the free or paid material, chosen by the IsFree flag that
 * InstantiateFood sets.
 */
using UnityEngine;

public class SetParticleMaterial : MonoBehaviour {
	public Material FreeParticles;
	public Material PaidParticles;
	public static bool IsFree;
	
	void Awake () {
		if(IsFree == true) {
			particleSystem.renderer.material = FreeParticles;
		} else {
			particleSystem.renderer.material = PaidParticles;	
		}
	}

	void Update () {
	
	}
}
