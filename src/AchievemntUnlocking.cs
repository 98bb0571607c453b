/*
 * Hides the grey overlay at Awake once this achievement's saved PlayerPrefs flag is 1.
 */
using UnityEngine;

public class AchievemntUnlocking : MonoBehaviour
{
	public GameObject achievemntGrey;
	
	public int achievementNo; 

	private void Awake()
	{
		Debug.Log(" achievementNo "+achievementNo +" : "+ PlayerPrefs.GetInt("Achievement"+achievementNo));

		// A missing key reads as 0, so the overlay stays shown.
		if(PlayerPrefs.GetInt("Achievement"+achievementNo)==1){
			achievemntGrey.SetActive(false);
		}
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
