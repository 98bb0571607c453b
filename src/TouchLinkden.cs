using UnityEngine;

/// <summary>
/// Opens one of nine profile pages picked by BtnNo, only while AppController.DialogueBgTouch is
/// true; any other BtnNo does nothing.
/// </summary>
public class TouchLinkden : MonoBehaviour {
	public int BtnNo;
	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Requires DialogueBgTouch, which the dialogue close button and a successful room unlock
		// set back to true.
		if(Utility.isClicked_2D(this.collider2D) && (AppController.DialogueBgTouch))
		{
			switch(BtnNo)
			{
				case 0:
					Application.OpenURL("https://www.linkedin.com/in/team-member-1");
					break;
				case 1:
					Application.OpenURL("https://www.linkedin.com/in/team-member-2");
					break;
				case 2:
					Application.OpenURL("https://www.linkedin.com/in/team-member-3");
					break;
				case 3:
					Application.OpenURL("https://www.linkedin.com/in/team-member-4");
					break;
				case 4:
					Application.OpenURL("http://pk.linkedin.com/in/team-member-5");
					break;
				case 5:
					Application.OpenURL("http://pk.linkedin.com/in/team-member-6");
					break;
				case 6:
					Application.OpenURL("http://pk.linkedin.com/in/team-member-7");
					break;
				case 7:
					Application.OpenURL("http://pk.linkedin.com/in/team-member-8");
					break;
				case 8:
					Application.OpenURL("http://pk.linkedin.com/in/team-member-9");
					break;

			}
		}
	}
}
