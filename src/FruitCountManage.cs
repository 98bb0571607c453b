/*
 * Read from the Mouth object, where FruitEating.EatDone raises CurrentCount. When the count equals
 * TargetCount, the root Animator gets EatDone and the celebration screen appears half a second
 * later.
 */
using UnityEngine;

public class FruitCountManage : MonoBehaviour {
	public int TargetCount;
	[HideInInspector]
	public int CurrentCount;
	
	private bool TargetAchieved = false;
	private Animator MyParentAnim;
	private GameObject CeleberationScreen;
	
	void Awake () {
		CeleberationScreen = GameObject.Find("CelebrationScreen").transform.GetChild(0).gameObject;
		MyParentAnim = transform.root.gameObject.GetComponent<Animator>();
	}

	void Update () {
	
		// TargetAchieved lets this block run only once.
		if(!TargetAchieved && CurrentCount == TargetCount) {
			TargetAchieved = true;
			MyParentAnim.SetTrigger("EatDone");
			Invoke("ActivateCelebrationScreen", 0.5f);
		}
	}
	
	private void ActivateCelebrationScreen () {
		CeleberationScreen.SetActive(true);
	}
}
