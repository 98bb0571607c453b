/*
 * Defines the achievement table as coin rewards plus PlayerPrefs thresholds, and checks every
 * entry in one pass. An entry's position i is also its identity: its earned flag lives under
 * "Achievement"+i and its platform id is PetLog.AchievementKeys[i]. The Get helpers build
 * multi-key requirements from numbered keys such as "3PetCure". Each newly earned entry pays its
 * reward, raises AchievementCount, updates the coin GUI, shows the popup and, when signed in,
 * reports to Unity's Social API.
 */
using UnityEngine;

public class AchievementManager {	

	/// <summary>
	/// Entries 14 and 16 build the keys "2PetRooms" and "3PetRooms" by int-to-string concatenation.
	/// </summary>
	public static AchievementCriteria[] achievementCriteria = 
	{
		//0
		new AchievementCriteria(100, new AchievementData[]{new AchievementData("PetCure",1)}),
		//1
		new AchievementCriteria(100, new AchievementData[]{new AchievementData("PetWash",1)}),
		//2
		new AchievementCriteria(100, new AchievementData[]{new AchievementData("PetFeed",1)}),
		//3
		new AchievementCriteria(200, new AchievementData[]{new AchievementData("PetPlay",1)}),
		//4
		new AchievementCriteria(500, GetAchievementRoom1AllTreatmentOnce()),
		//5
		new AchievementCriteria(1000, GetAchievementRoom1and2AllTreatmentOnce()),
		//6
		new AchievementCriteria(2000, GetMegaAchievement()),
		//7
		new AchievementCriteria(500, new AchievementData[]{new AchievementData("PetUnlockCount",5)}),
		//8
		new AchievementCriteria(1000, new AchievementData[]{new AchievementData("PetUnlockCount",21)}),
		//9
		new AchievementCriteria(100, new AchievementData[]{new AchievementData("PetFeedFree",20)}),
		//10
		new AchievementCriteria(1000, new AchievementData[]{new AchievementData("PetFeedFree",200)}),
		//11
		new AchievementCriteria(500, new AchievementData[]{new AchievementData("PetFeedPaid",10)}),
		//12
		new AchievementCriteria(1000, new AchievementData[]{new AchievementData("PetFeedPaid",100)}),
		//13
		new AchievementCriteria(200, GetAchievementRoom1ObjectInteraction()),
		//14
		new AchievementCriteria(200, new AchievementData[]{new AchievementData(2+"PetRooms",1)}),
		//15
		new AchievementCriteria(500, GetAchievementRoom2ObjectInteraction()),
		//16
		new AchievementCriteria(500, new AchievementData[]{new AchievementData(3+"PetRooms",1)}),
		//17
		new AchievementCriteria(1000, GetAchievementRoom3ObjectInteraction()),
		//18
		new AchievementCriteria(500, new AchievementData[]{new AchievementData("PetXp",1000)}),
		//19
		new AchievementCriteria(2000, new AchievementData[]{new AchievementData("PetXp",5000)}),
		//20 -- extra
		new AchievementCriteria(0, new AchievementData[]{new AchievementData("AchievementCount",20)}),
	};

	public static void UnlockAchievement()
	{

		// Entry 20 needs an AchievementCount of 20, and the count rises inside this loop before
		// index 20 is reached, so the twentieth unlock can complete entry 20 in the same pass.
		for(int i = 0; i < achievementCriteria.Length; i++)
		{
			// A flag of 0, or a missing key, means the entry is not yet earned.
			if(PlayerPrefs.GetInt("Achievement"+i) == 0)
			{
				if(achievementCriteria[i].IsUnlocked())
				{
					PlayerPrefs.SetInt("Achievement"+i, 1);

					// Running total that entry 20's criteria read.
					PlayerPrefs.SetInt("AchievementCount",PlayerPrefs.GetInt("AchievementCount") + 1);

					PetLog.LogPetCoins("PetCoins", achievementCriteria[i].rewardCount);

					CoinGui.IncreaseAchievement(0);

					Debug.Log("achievemnt ....................... " + i);

					AchievemntDialogueBox.ShowAchievement();

					if(Social.localUser.authenticated)
					{
						// Progress is sent only while signed in, and the callback ignores the
						// result.
						Social.ReportProgress(PetLog.AchievementKeys[i], 100.0f, (bool success) => {});
					}
				}
			}
			else
			{
				// Entries already earned are reported again at 100 percent on every call while the
				// user is signed in.
				if(Social.localUser.authenticated)
				{
					Social.ReportProgress(PetLog.AchievementKeys[i], 100.0f, (bool success) => {});
				}
			}


		}

	}

	/// <summary>
	/// Requires each of "0PetCure" through "6PetCure" to be at least 1.
	/// </summary>
	public static AchievementData[] GetAchievementRoom1AllTreatmentOnce()
	{
		AchievementData[] achievementData = new AchievementData[7];
		for(int i =0; i < 7;i++)
		{
			achievementData[i] = new AchievementData(i+"PetCure", 1);
		}
		return achievementData;
	}

	/// <summary>
	/// Same pattern over 14 keys, "0PetCure" to "13PetCure".
	/// </summary>
	public static AchievementData[] GetAchievementRoom1and2AllTreatmentOnce()
	{
		AchievementData[] achievementData = new AchievementData[14];
		for(int i =0; i < 14;i++)
		{
			achievementData[i] = new AchievementData(i+"PetCure", 1);
		}
		return achievementData;
	}

	/// <summary>
	/// Needs cure, feed and wash keys for indices 0 to 20, three slots per index; e.g. i = 4 fills
	/// slots 12, 13 and 14 with "4PetCure", "4PetFeed" and "4PetWash".
	/// </summary>
	public static AchievementData[] GetMegaAchievement()
	{
		AchievementData[] achievementData = new AchievementData[21*3];
		for(int i = 0; i < 21 ; i++ )
		{
			int index = i*3;
			achievementData[index] = new AchievementData(i + "PetCure", 1);
			achievementData[index+1] = new AchievementData(i + "PetFeed", 1);
			achievementData[index+2] = new AchievementData(i + "PetWash", 1);
		}
		return achievementData;
	}

	/// <summary>
	/// Keys run "0PetRoomObjects" to "6PetRoomObjects".
	/// </summary>
	public static AchievementData[] GetAchievementRoom1ObjectInteraction()
	{
		AchievementData[] achievementData = new AchievementData[7];
		for(int i =0; i < 7;i++)
		{
			achievementData[i] = new AchievementData(i+"PetRoomObjects", 1);
		}
		return achievementData;
	}

	/// <summary>
	/// Offsets by 7, so keys run "7PetRoomObjects" to "16PetRoomObjects", continuing where the
	/// previous helper stops.
	/// </summary>
	public static AchievementData[] GetAchievementRoom2ObjectInteraction()
	{
		AchievementData[] achievementData = new AchievementData[10];
		for(int i = 0; i < 10; i ++)
		{
			int j = i+7;
			achievementData[i] = new AchievementData(j+"PetRoomObjects",1);
		}
		return achievementData;
	}

	/// <summary>
	/// Offset 17 gives only "17PetRoomObjects" and "18PetRoomObjects".
	/// </summary>
	public static AchievementData[] GetAchievementRoom3ObjectInteraction()
	{
		AchievementData[] achievementData = new AchievementData[2];
		for(int i = 0; i < 2; i ++)
		{
			int j = i+17;
			achievementData[i] = new AchievementData(j+"PetRoomObjects",1);
		}
		return achievementData;
	}
}
