using UnityEngine;

/// <summary>
/// Wrapper that passes the image to its child and can move both for the rotated pose.
/// </summary>
public class GameEndLoseMessage : MonoBehaviour {
	
	private GameObject gLoseMessage;
	
	private Vector3 POSITION_ROTATION;
	private Vector3 POSITION_MESSAGE;

	// Use this for initialization
	private void Awake () {
		gLoseMessage = transform.Find("EndLoseMessageData").gameObject;
	}
	
	// Use this for initialization
	private void Start () {
		// Applied only by changeRotation, the end event of the game_end_lose_message clips.
		POSITION_ROTATION = new Vector3( 3.65f, -0.25f, 0.0f);
		POSITION_MESSAGE  = new Vector3(-0.25f,  0.25f, 0.0f);
	}
	
	// Update is called once per frame
	private void Update () {
	
	}

	private void setImage(int i) {
		gLoseMessage.SendMessage("setImage", i);
	}

	private void changeRotation() {
		transform.localPosition  = POSITION_ROTATION;
		gLoseMessage.transform.localPosition = POSITION_MESSAGE;
	}

}
