/*
 * Builds eight clear-message pieces in Awake, gives each its image index in Start, and on
 * startEndClearMessage starts clip i on piece i. Start relies on the pieces that Awake created.
 */
using UnityEngine;

public class GameEndClear : MonoBehaviour {
	
	private const int ITEM_CLEAR_MESSAGE = 8;
	
	private Vector3[] POSITION_CLEAR_MESSAGE;
	
	public GameObject preClearMessage;
	
	private GameObject[] gClearMessage;

	private string[] ANIME_NAME;

	// Use this for initialization
	private void Awake () {
		// Four pieces step left from -0.6 to -2.4 and four step right from 8.0 to 9.8, each 0.6
		// apart; piece i keeps the same index for its image and its clip.
		POSITION_CLEAR_MESSAGE = new Vector3[ITEM_CLEAR_MESSAGE] {
			new Vector3(-0.6f, 0.0f, 0.0f),
			new Vector3(-1.2f, 0.0f, 0.0f),
			new Vector3(-1.8f, 0.0f, 0.0f),
			new Vector3(-2.4f, 0.0f, 0.0f),
			new Vector3( 8.0f, 0.0f, 0.0f),
			new Vector3( 8.6f, 0.0f, 0.0f),
			new Vector3( 9.2f, 0.0f, 0.0f),
			new Vector3( 9.8f, 0.0f, 0.0f),
		};
		
		gClearMessage = new GameObject[ITEM_CLEAR_MESSAGE];
		
		for (int i = 0; i < ITEM_CLEAR_MESSAGE; i++) {
			gClearMessage[i] = Instantiate(preClearMessage) as GameObject;
			gClearMessage[i].transform.parent = transform;
			gClearMessage[i].transform.localPosition = POSITION_CLEAR_MESSAGE[i];
		}

		ANIME_NAME = new string[ITEM_CLEAR_MESSAGE] {
			"game_end_clear_message1",
			"game_end_clear_message2",
			"game_end_clear_message3",
			"game_end_clear_message4",
			"game_end_clear_message5",
			"game_end_clear_message6",
			"game_end_clear_message7",
			"game_end_clear_message8",
		};
	}
	
	// Use this for initialization
	private void Start () {
		for (int i = 0; i < ITEM_CLEAR_MESSAGE; i++) {
			gClearMessage[i].SendMessage("setImage", i);
		}
	}
	
	// Update is called once per frame
	private void Update () {
	
	}

	private void startEndClearMessage() {
		for (int i = 0; i < ITEM_CLEAR_MESSAGE; i++) {
			// Each piece needs its own animation component holding the clip of the same index.
			gClearMessage[i].animation.Play(ANIME_NAME[i]);
		}
	}

}
