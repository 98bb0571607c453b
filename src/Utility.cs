using UnityEngine;

/// <summary>
/// Input helpers over the one touch, in world space, and the calls into the Android activity.
/// </summary>
public class Utility
{
	// A touch is down, or began or ended this frame.
	public static bool isTouched()
	{
		return Input.touchCount > 0;
	}
	
	public static TouchPhase getTouched_Phase2D(int index)
	{
		return Input.GetTouch(index).phase;
	}
	
	public static Vector2 getPositionVector2()
	{
		return Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
	}
	
	// A click counts only while no dialogue blocks the background.
	public static bool isClicked_2D(Collider2D collider)
	{
		return isClicked_2D(collider, false);
	}
	
	// A dialogue's own buttons pass true, since their dialogue has cleared DialogueBgTouch.
	public static bool isClicked_2D(Collider2D collider, bool isDialogue)
	{
		if(collider == null || !isTouched() || getTouched_Phase2D(0) != TouchPhase.Began)
		{
			return false;
		}
		return (isDialogue || AppController.DialogueBgTouch) && collider == Physics2D.OverlapPoint(getPositionVector2());
	}
	
	// The button click, played through the activity's sound pool.
	public static void SoundPollInitCall()
	{
		if(AppController.SoundChk)
		{
			GoogleAnalytics.GAActivity.Call("playSound");
		}
	}
	
	public static void GALogEvent(string action, string label)
	{
		GoogleAnalytics.GAActivity.Call("generateGAEvent","UX",action,label,null);
	}
}
