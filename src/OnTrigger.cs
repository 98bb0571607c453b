/*
 * Rewards a pet for touching objects by name: a "Sead" collider is hidden for 5 coins, and a
 * "Soap" collider pays 20 coins only on this component's first soap contact; both fire an
 * animation on the root. OnGUI shows the running total.
 */
using UnityEngine;

public class OnTrigger : MonoBehaviour {
	
	
	int i;
	void Start () {
		// Caches the saved total so each award adds to it and then re-reads it.
		AppController.Coins = PlayerPrefs.GetInt("Coins");
		}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.name == "Sead"){
			
			Animator anim1 ;
			anim1 = gameObject.transform.root.GetComponent<Animator>();
				
			anim1.SetTrigger("Eat");
			
			other.gameObject.SetActive(false);
			PlayerPrefs.SetInt("Coins",AppController.Coins + 5);
			AppController.Coins = PlayerPrefs.GetInt("Coins");
			
		}
		if(other.gameObject.name == "Soap"){
			Animator anim1 ;
			anim1 = gameObject.transform.root.GetComponent<Animator>();
			
			anim1.SetTrigger("Wash");
			
			i++;
			
			if (i == 1) {
				PlayerPrefs.SetInt ("Coins", AppController.Coins + 20);
				AppController.Coins = PlayerPrefs.GetInt ("Coins");
				}
			
		}
		
	}
	void OnGUI()
	{
		GUI.Label(new Rect(10,10,100,20), "Coins: " + AppController.Coins);
	}
}
