/*
 * Speech balloon tied to one character: init picks the frame by character index and hides it, and
 * setMessage shows it with a message image chosen from the message id and the character.
 */
using UnityEngine;

public class GameCharacterBalloon : ImageMonoBehaviour {
	public const int MESSAGE_START = 0;
	public const int MESSAGE_SUCCESS = 1;
	public const int MESSAGE_HISCORE = 2;
	public const int MESSAGE_FAILURE = 3;

	private GameObject gMessage;
	private int character;

	void Awake(){
		base.Awake();
		character = 0;
		gMessage = transform.Find ("CharacterMessage").gameObject;
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void init(int c){
		this.character = c;
		setImage (character);
		setEnabled (false);

	}

	private void setMessage(int id){
		setEnabled (true);
		// Message images are laid out three per id, so id 2 for character 1 gives 2*3+1 = 7.
		gMessage.SendMessage ("setImage", id * 3 + character);
	}

	private void setEnabled(bool b){
		renderer.enabled = b;
		gMessage.renderer.enabled = b;
	}
}
