/*
 * Statics outlive each LoadLevel, so a value set in one scene holds in the next until a script
 * changes it; three flags start true, the rest at their defaults.
 */
using UnityEngine;

/// <summary>
/// The state that the scripts share across scenes.
/// </summary>
public class AppController
{
	public static bool SoundChk = true;
	/// <summary>
	/// While this is false, Utility.isClicked_2D rejects taps on colliders that don't belong to a
	/// dialogue.
	/// </summary>
	public static bool DialogueBgTouch = true;
	public static bool RoomTouchEnable = true;
	public static bool chartBoostMainMenu;
	public static bool PaidFoodChk;
	
	public static int PetNumber;
	public static int RoomNoForBathroomBG;
	public static int RoomNoForUnlock;
	public static int BearMedicalHappyAnimation;
	public static int SaveLevelNoForInApp;
	public static int SaveLevelNoForRoom;
	public static int gamePlayed;
	public static int isPurchased;
	public static int Coins;
	
	public static GameObject RoomSelectionObj;
	public static GameObject LockedPetSelected;
}
