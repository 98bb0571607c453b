/*
 * Makes a food button. When it is clicked while dialogue touches are allowed, it destroys both
 * food buttons, spawns AmountOfFood copies of Food at Pos, and records free or paid feeding in
 * shared flags and logs. Paid food costs 15 coins.
 */
using UnityEngine;

public class InstantiateFood : MonoBehaviour {
	public int AmountOfFood = 2;
	public GameObject Food;
	public bool IsFreeFood;
	public Vector3 [] Pos;
	
	private GameObject DialogueBox;
	private DialogueBoxInstantiate DialogueScript;
	
	
	void Awake () {
		AppController.PaidFoodChk = false;
		DialogueBox = GameObject.Find("DialogueBox");
		DialogueScript = DialogueBox.GetComponent<DialogueBoxInstantiate>();
	}
	
	void Update () {
		if(Utility.isClicked_2D(collider2D) && AppController.DialogueBgTouch == true) {
			if(IsFreeFood == true) {
				Destroy(InstiantiateFoodBtns.FreeFoodButton);
				Destroy(InstiantiateFoodBtns.PaidFoodButton);
				// Pos needs at least AmountOfFood entries, one for each spawned item.
				for(int i=0; i<AmountOfFood ;i++) {
					Instantiate(Food, Pos[i], Food.transform.rotation);	
				}
				AppController.PaidFoodChk = false;
				SetParticleMaterial.IsFree = true;
				PetLog.LogPetEvent(AppController.PetNumber, "PetFeedFree");
			} else {
				// Paid food needs more than 15 coins; with exactly 15, the not-enough-coins
				// dialogue opens.
				if(PlayerPrefs.GetInt("PetCoins") > 15) {
					Destroy(InstiantiateFoodBtns.FreeFoodButton);
					Destroy(InstiantiateFoodBtns.PaidFoodButton);
					PetLog.LogPetCoins("PetCoins", -15);
					CoinGui.Decrease();
					for(int i=0; i<AmountOfFood ;i++) {
						Instantiate(Food, Pos[i], Food.transform.rotation);	
					}
					AppController.PaidFoodChk = true;
					SetParticleMaterial.IsFree = false;
					PetLog.LogPetEvent(AppController.PetNumber, "PetFeedPaid");
				} else {
					// Touches on the dialogue background are turned off while the dialogue is
					// shown.
					AppController.DialogueBgTouch = false;
					DialogueScript.ActivateDialogueBox(DialogueBoxInstantiate.NotEnoughCoins);
				}
			}
		}
	}
}
