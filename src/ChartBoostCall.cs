/*
 * Handles interstitial ads while the PlayerPrefs key PetRemoveAds is 0. Awake caches the MainMenu
 * and GameLoopEnd locations. Start shows one MainMenu ad when AppController.chartBoostMainMenu is
 * set, and uses the AdMob object's interstitial if none is cached.
 */
using UnityEngine;
using ChartboostSDK;

public class ChartBoostCall : MonoBehaviour 
{
	void Awake()
	{
		if(PlayerPrefs.GetInt("PetRemoveAds") ==0)
		{
		if(!Chartboost.hasInterstitial(CBLocation.MainMenu))
		{
		Chartboost.cacheInterstitial(CBLocation.MainMenu);
		}
		
		if(!Chartboost.hasInterstitial(CBLocation.GameLoopEnd))
		{
		Chartboost.cacheInterstitial(CBLocation.GameLoopEnd);
		}
		}
	}
	
	
	
	void Start ()
	{
		if(PlayerPrefs.GetInt("PetRemoveAds")==0)
		{
		if(AppController.chartBoostMainMenu) 
		{
			if(Chartboost.hasInterstitial(CBLocation.MainMenu))
			{
			Chartboost.showInterstitial(CBLocation.MainMenu);
			}
			else
			{
				GameObject.Find ("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			}
		// The flag is cleared whichever network was used, so later Starts skip the ad until the
		// flag is set again.
		AppController.chartBoostMainMenu = false;
		}
		
		if(!Chartboost.hasInterstitial(CBLocation.MainMenu))
		{
		Chartboost.cacheInterstitial(CBLocation.MainMenu);
		}
			
		}
	}
	
	void Update ()
	{
		
	}
	
	void ShowChartBoostMainMenu()
	{
		if(Chartboost.hasInterstitial(CBLocation.MainMenu))
		{
		Chartboost.showInterstitial(CBLocation.MainMenu);
		}
	}
}
