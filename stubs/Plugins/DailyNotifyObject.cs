// Stand-in for a local-notification plugin: it records the daily notification that would be scheduled.
using UnityEngine;

public class DailyNotifyObject : MonoBehaviour
{
	bool ready;

	public void Init() { ready = true; }

	public void SetNotifyAppearance(string title, string content)
	{
		if (ready) Host.Records.Add("Notify " + title + ": " + content);
	}
}
