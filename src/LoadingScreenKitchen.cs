/*
 * Handles the kitchen loading screen. One handler may show an interstitial ad, logs the feeding
 * and pays 16 XP for paid food. Another loads the room scene for the pet's group, and others pick
 * a random animation and play sounds.
 */
using UnityEngine;
using ChartboostSDK;

public class LoadingScreenKitchen : MonoBehaviour {
	public int Room1;
	public int Room2;
	public int Room3;
	public GameObject coins;
	
	private int CoinGiven;
	private int XpGiven;
	
	public AudioClip[] array;
	
	void Start () {
	
	}

	void Update () {
	
	}
	
	void ActivateCoins () {
		
		if(PlayerPrefs.GetInt("PetRemoveAds") == 0) {
			// Chartboost is tried first, with the AdMob object's interstitial as the fallback; ads
			// run only while PetRemoveAds is 0.
			if (Chartboost.hasInterstitial(CBLocation.GameLoopEnd)) {
				Chartboost.showInterstitial(CBLocation.GameLoopEnd);
			} else {
				GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			}
			AppController.chartBoostMainMenu = true;
		}
			
		PetLog.LogPetEvent(AppController.PetNumber, "PetFeed");
		
		if(AppController.PaidFoodChk == true) {
			coins.SetActive(true);
			XpGiven = 16;
			ExpGui.Increase(XpGiven);
		}
		
	}
	
	void LevelToLoad () {
		if(PlayerPrefs.GetInt("PetRemoveAds") == 0) {
			if(!Chartboost.hasInterstitial(CBLocation.GameLoopEnd)) {
				Chartboost.cacheInterstitial(CBLocation.GameLoopEnd);
			}
		}
		// Pets 0-6 go to Room1, 7-13 to Room2 and 14-20 to Room3; other numbers load nothing.
		if(AppController.PetNumber >= 0 && AppController.PetNumber < 7) {
			Application.LoadLevel(Room1);	
		}
		if(AppController.PetNumber >= 7 && AppController.PetNumber < 14) {
			Application.LoadLevel(Room2);	
		}
		if(AppController.PetNumber >= 14 && AppController.PetNumber < 21) {
			Application.LoadLevel(Room3);	
		}
	}
	
	void Rand () {
		int Rand = 0;
		// Integer Random.Range excludes its top, so Rand is 1, 2 or 3.
		Rand = Random.Range(1,4);
		gameObject.GetComponent<Animator>().SetInteger("Rand", Rand);
	}
	
	void PlaySound (int i) {
		if(AppController.SoundChk == true) {
			audio.PlayOneShot(array[i]);
		}
	}
	
	void StopSound () {
		audio.Stop();
	}
}
