// Stand-in for the AdMob plugin's script (on the object named "AdMob"): it records that an interstitial was asked for.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public void ShowInterstitial() { Host.Records.Add("AdMob ShowInterstitial"); }
}
