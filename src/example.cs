/*
 * When push notifications are on, sets up a daily notifier with a random message from Content,
 * creating one first if none is assigned.
 */
using UnityEngine;

public class example : MonoBehaviour {

	public DailyNotifyObject dailyNotifyObject;
	public string [] Content;
	
	void Awake () {
		
		if(PlayerPrefs.GetInt("PushNotification") == 1){
			// Range(0, 5) gives 0 to 4, so Content needs at least five entries.
			int Rand = Random.Range(0, 5);
			if(dailyNotifyObject == null){
				dailyNotifyObject = new GameObject("_testObj").AddComponent<DailyNotifyObject>();
			}
			
			dailyNotifyObject.Init();		
			dailyNotifyObject.SetNotifyAppearance("Pet Doctor", Content[Rand]);
		}
	}
}
