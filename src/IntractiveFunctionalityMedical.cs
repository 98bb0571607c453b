/*
 * Toggles on each click between the Off and On triggers, starting with Off; check holds 1 or 2.
 */
using UnityEngine;

public class IntractiveFunctionalityMedical : MonoBehaviour {
	private int check = 1;

	void Start () {
		check = 1;
	}

	void Update () {
		if(Utility.isClicked_2D(collider2D)) {
			if(check == 1) {
				Debug.Log("Off");
				gameObject.GetComponent<Animator>().SetTrigger("Off");
				check = 2;
			} else if (check == 2) {
				Debug.Log("On");
				gameObject.GetComponent<Animator>().SetTrigger("On");
				check = 1;
			}
		}
	}
}
