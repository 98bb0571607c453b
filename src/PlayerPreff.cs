/*
 * At wake-up, spawns the Hand prefab at (x, y, 0) while the Tutorial preference equals 1.
 */
using UnityEngine;

public class PlayerPreff : MonoBehaviour 
{
	public Transform Hand;
	
	public float x;
	public float y;
	
	void Awake()
	{
		if(PlayerPrefs.GetInt("Tutorial") == 1)
		{
		Instantiate(Hand , new Vector3(x, y, 0) , Quaternion.identity);
		}
	}
	
	void Update()
	{
		
	}
}
