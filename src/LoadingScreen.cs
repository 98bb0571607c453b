using UnityEngine;

public class LoadingScreen : MonoBehaviour {

	public int LevelToLoadd;
	public GameObject coins;
	int CoinGiven;
	int XpGiven;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}


	void ActivateCoins()
	{
	}

	void LevelToLoad()
	{
		Application.LoadLevel (LevelToLoadd);
	}

	/// <summary>
	/// Picks 1, 2 or 3 for Rand, since the int form of Random.Range excludes its maximum.
	/// </summary>
	private void Rand()
	{
		int rangRand = 0;
		rangRand = Random.Range (1, 4);
		gameObject.GetComponent<Animator> ().SetInteger ("Rand", rangRand);
	}
}
