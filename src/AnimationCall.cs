using UnityEngine;

public class AnimationCall : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void DeactivateCollidersAndScrollScripts()
	{
		// Both objects are found by exact name; a missing one throws.
		GameObject.Find("Main Camera").GetComponent<MoveCameraHorizontal>().enabled = false;
		GameObject.Find("Chicken").collider2D.enabled = false;
	} 
}
