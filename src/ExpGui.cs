using UnityEngine;

/// <summary>
/// The XP counter on screen.
/// </summary>
public class ExpGui : MonoBehaviour
{
	static int Shown;
	
	void Start()
	{
		Shown = PlayerPrefs.GetInt("PetXp");
	}
	
	// The reward is logged here and nowhere else.
	public static void Increase(int amount)
	{
		PetLog.LogPetXp("PetXp", amount);
		Shown = PlayerPrefs.GetInt("PetXp");
	}
	
	void OnGUI()
	{
		GUI.Label(new Rect(10,30,100,20), "XP: " + Shown);
	}
}
