using UnityEngine;

public class FBShare : MonoBehaviour
{
	/// <summary>
	/// True while a screenshot for sharing is being taken.
	/// </summary>
	public static bool takingSS;
}
