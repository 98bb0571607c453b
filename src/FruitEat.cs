/*
 * Drag-to-feed: while this is dragged, Object's first child is hidden. Releasing it over Object
 * plays the next Fruit trigger from Eat1 to Eat9, plays the pet's Eat trigger and shows the child
 * again.
 */
using UnityEngine;

public class FruitEat : MonoBehaviour {
	private Vector2 offSet;
	public GameObject Object;
	private bool detected = false;
	private Vector3 initialPosition;
	public LayerMask layerToDetect;
	private int time = 0;
	public GameObject Fruit;
	public GameObject Pet;
	private Vector2 Position;
	private bool check = false;
	
	void Start () {
	}
	
	void Update () {
		if(Utility.isTouched()){
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Began && collider2D == Physics2D.OverlapPoint(Utility.getPositionVector2(),layerToDetect))	{
				offSet = new Vector2(-Utility.getPositionVector2().x +transform.position.x, -Utility.getPositionVector2().y +transform.position.y);	
    			detected = true;
				initialPosition = this.gameObject.transform.position;
			}
			
			if(detected){
				transform.position = new Vector3(Utility.getPositionVector2().x + offSet.x, Utility.getPositionVector2().y + offSet.y,0);
				Object.transform.GetChild(0).gameObject.SetActive(false);
				// check records that a drag took place, so each release counts as one bite only.
				check = true;
			}
			
			if(Utility.getTouched_Phase2D(0) == TouchPhase.Ended){
				detected = false;
			}
		}
			// Runs every frame, touch or not; the bite is taken on the first frame after release.
			Trigger();	
	}
	
	private void Trigger () {
		if(!detected){
			// time goes from 0 to 8 here before the increment, so bites name Eat1 through Eat9,
			// and a tenth release does nothing.
			if(collider2D.bounds.Intersects(Object.collider2D.bounds) && time >= 0 && time <=8 && check == true)	{
				time++;
				Fruit.GetComponent<Animator>().SetTrigger("Eat"+time);
				Pet.GetComponent<Animator>().SetTrigger("Eat");
				Object.transform.GetChild(0).gameObject.SetActive(true);
				check = false;
			}
		}
	}
}
