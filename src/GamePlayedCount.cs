/*
 * On Start, loads the GamePlayed and GamePurchased values from PlayerPrefs into AppController. On
 * first run it seeds them with 1 and 0. It logs the play count as an analytics event without
 * changing it.
 */
using UnityEngine;

public class GamePlayedCount : MonoBehaviour 
{
	void Start () 
	{
		if(!PlayerPrefs.HasKey("GamePlayed"))
		{
		PlayerPrefs.SetInt("GamePlayed", 1);
		AppController.gamePlayed = 1;
		GoogleAnalytics.GAActivity.Call("generateGAEvent","UX","GamePlayed",""+AppController.gamePlayed,null);
		}
		else
		{
		AppController.gamePlayed = PlayerPrefs.GetInt("GamePlayed");
		GoogleAnalytics.GAActivity.Call("generateGAEvent","UX","GamePlayed",""+AppController.gamePlayed,null);
		}
		
		if(!PlayerPrefs.HasKey("GamePurchased"))
		{
		PlayerPrefs.SetInt("GamePurchased", 0);
		AppController.isPurchased = 0;
		}
		else
		{
		AppController.isPurchased = PlayerPrefs.GetInt("GamePurchased");	
		}
	}
	
	void Update () {}
}
