/*
 * Wraps an error dialog: init shows the given message image on the MessageError child and resets
 * the button, and the mouse-over handlers switch the button between its normal and highlighted
 * images.
 */
using UnityEngine;

public class MessageBox : MonoBehaviour {
	private const int MESSAGE_BUTTON_NORMAL = 0;
	private const int MESSAGE_BUTTON_OVER = 1;

	private GameObject gMessageError;
	private GameObject gMessageButton;

	void Awake(){
		gMessageError = transform.Find ("MessageError").gameObject;
		gMessageButton = transform.Find ("MessageBoxButton").gameObject;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void init(int message){
		gMessageError.SendMessage ("setImage", message);
		gMessageButton.SendMessage ("setImage", MESSAGE_BUTTON_NORMAL);
	}

	private void setMouseOver(){
		gMessageButton.SendMessage ("setImage", MESSAGE_BUTTON_OVER);
	}
	
	private void setMouseRemove(){
		gMessageButton.SendMessage ("setImage", MESSAGE_BUTTON_NORMAL);
	}

}
