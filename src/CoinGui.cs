using UnityEngine;

/// <summary>
/// The coin counter on screen.
/// </summary>
public class CoinGui : MonoBehaviour
{
	static int Shown;
	
	void Start()
	{
		Shown = PlayerPrefs.GetInt("PetCoins");
	}
	
	// The reward is logged here and nowhere else.
	public static void Increase(int amount)
	{
		PetLog.LogPetCoins("PetCoins", amount);
		Shown = PlayerPrefs.GetInt("PetCoins");
	}
	
	// PetLog has logged the payment already.
	public static void Decrease()
	{
		Shown = PlayerPrefs.GetInt("PetCoins");
	}
	
	// PetLog has logged the achievement reward already.
	public static void IncreaseAchievement(int amount)
	{
		Shown = PlayerPrefs.GetInt("PetCoins");
	}
	
	void OnGUI()
	{
		GUI.Label(new Rect(10,10,100,20), "Coins: " + Shown);
	}
}
