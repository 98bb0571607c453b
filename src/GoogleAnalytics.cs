/*
 * Awake fetches the current Android activity through UnityPlayer and keeps it in static fields for
 * other scripts' Java calls.
 */
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour 
{
	public static AndroidJavaClass GAClass;
	public static AndroidJavaObject GAActivity;
	
	
	void Awake()
  {
    GAClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
    GAActivity = GAClass.GetStatic<AndroidJavaObject>("currentActivity");
	
  }
	
	
	void Update () {
	
	}
}
