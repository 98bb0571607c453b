using UnityEngine;

/// <summary>
/// The social-point counter on screen.
/// </summary>
public class FbGui : MonoBehaviour
{
	static int Shown;
	
	void Start()
	{
		Shown = PlayerPrefs.GetInt("PetFBPoints");
	}
	
	// Pays the points and shows the rest.
	public static void Decrease(int amount)
	{
		PetLog.LogPetCoins("PetFBPoints", -amount);
		Shown = PlayerPrefs.GetInt("PetFBPoints");
	}
	
	void OnGUI()
	{
		GUI.Label(new Rect(10,50,100,20), "Points: " + Shown);
	}
}
