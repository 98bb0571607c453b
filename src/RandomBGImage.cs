using UnityEngine;

public class RandomBGImage : MonoBehaviour {

	public GameObject[] Bg;

	// Use this for initialization
	void Awake () 
	{
		// Picks index 0 to 4, so Bg needs at least five entries.
		int rand = Random.Range (0,5);
		Bg [rand].SetActive(true);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
