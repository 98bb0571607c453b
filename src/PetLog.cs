using UnityEngine;

/// <summary>
/// The game's record of progress in PlayerPrefs. Every log but LogPetCoins and LogPetCurrentState then
/// checks the achievements.
/// </summary>
public class PetLog
{
	/// <summary>
	/// One store id per AchievementManager entry. The store's real ids are not in the repository: these are
	/// placeholders.
	/// </summary>
	public static string[] AchievementKeys =
	{
		"achievement_0", "achievement_1", "achievement_2", "achievement_3", "achievement_4", "achievement_5",
		"achievement_6", "achievement_7", "achievement_8", "achievement_9", "achievement_10", "achievement_11",
		"achievement_12", "achievement_13", "achievement_14", "achievement_15", "achievement_16", "achievement_17",
		"achievement_18", "achievement_19", "achievement_20",
	};
	
	// A negative amount pays.
	public static void LogPetCoins(string key, int amount)
	{
		Add(key, amount);
		PlayerPrefs.Save();
	}
	
	public static void LogPetXp(string key, int amount)
	{
		Add(key, amount);
		Logged();
	}
	
	// Counted once in all and once for the pet.
	public static void LogPetEvent(int petNo, string key)
	{
		Add(key, 1);
		Add(petNo + key, 1);
		Logged();
	}
	
	public static void LogPetPlay(string key)
	{
		Add(key, 1);
		Logged();
	}
	
	public static void LogPetRoomsUnlock(int roomNo, string key)
	{
		PlayerPrefs.SetInt(roomNo + key, 1);
		Logged();
	}
	
	// "PetUnlockCount" rises once for each pet unlocked.
	public static void LogPetUnlockCount(int petNo, string key)
	{
		if(PlayerPrefs.GetInt(petNo + key) != 1)
		{
			PlayerPrefs.SetInt(petNo + key, 1);
			Add("PetUnlockCount", 1);
		}
		Logged();
	}
	
	public static void LogPetRoomObjectsEvent(int objectNo, string key)
	{
		Add(objectNo + key, 1);
		Logged();
	}
	
	// Read by TouchSelectPet as petNo + "State".
	public static void LogPetCurrentState(int petNo, int state)
	{
		PlayerPrefs.SetInt(petNo + "State", state);
		PlayerPrefs.Save();
	}
	
	static void Add(string key, int amount)
	{
		PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + amount);
	}
	
	static void Logged()
	{
		PlayerPrefs.Save();
		AchievementManager.UnlockAchievement();
	}
}
