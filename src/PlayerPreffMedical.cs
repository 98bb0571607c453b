/*
 * TutorialDone sets the Tutorial preference to 0, which stops PlayerPreff from spawning the
 * tutorial hand.
 */
using UnityEngine;

public class PlayerPreffMedical : MonoBehaviour 
{
	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}
	
	void TutorialDone()
	{
	PlayerPrefs.SetInt("Tutorial", 0);
	}
}
