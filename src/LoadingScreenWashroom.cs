/*
 * Handles the washroom loading screen. After a wash it may show an interstitial, shows coins and
 * pays random coins and XP by pet group. It then caches an ad, records pet state 2 and loads
 * Level2Load.
 */
using UnityEngine;
using ChartboostSDK;

public class LoadingScreenWashroom : MonoBehaviour {
	public int Level2Load;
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
			if (Chartboost.hasInterstitial(CBLocation.GameLoopEnd)) {
				Chartboost.showInterstitial(CBLocation.GameLoopEnd);
			} else {
				GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			}
			AppController.chartBoostMainMenu = true;
		}
		
		coins.SetActive(true);
		PetLog.LogPetEvent(AppController.PetNumber, "PetWash");
		
		// Integer ranges exclude the top: pets 0-6 get 500-519 coins and 20-21 XP, 7-13 get
		// 600-649 and 22-24, and 14-20 get 700-749 and 30-34.
		if(AppController.PetNumber>=0 && AppController.PetNumber< 7) {
			CoinGiven=Random.Range(500,520);
			XpGiven=Random.Range(20,22);
		}
		if(AppController.PetNumber>=7 && AppController.PetNumber< 14) {
			CoinGiven=Random.Range(600,650);
			XpGiven=Random.Range(22,25);
		}
		if(AppController.PetNumber>=14 && AppController.PetNumber< 21) {
			CoinGiven=Random.Range(700,750);
			XpGiven=Random.Range(30,35);
		}
		
		// If the pet number is outside 0-20, neither value is set, so a first call pays 0.
		CoinGui.Increase(CoinGiven);
		ExpGui.Increase(XpGiven);
		
	}
	
	void LevelToLoad () {
		if(PlayerPrefs.GetInt("PetRemoveAds") == 0) {
			// An ad is cached for the next screen only when none is loaded.
			if(!Chartboost.hasInterstitial(CBLocation.GameLoopEnd)) {
				Chartboost.cacheInterstitial(CBLocation.GameLoopEnd);
			}
		}
		PetLog.LogPetCurrentState(AppController.PetNumber, 2);
		Application.LoadLevel(Level2Load);	
	}
	
	void Rand () {
		int Rand = 0;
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
