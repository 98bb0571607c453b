/*
 * On Start, sends screenName as a screen view through the Android activity held by
 * GoogleAnalytics.
 */
using UnityEngine;

public class GAScreenLog : MonoBehaviour 
{	
	public string screenName;
	
	void Start () 
	{
		GoogleAnalytics.GAActivity.Call("generateGAScreenView",screenName);	
	}	
	
	void Update () {
	
	}
}
