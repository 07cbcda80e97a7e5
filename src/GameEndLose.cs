/*
 * Uses the same scheme as GameEndClear with three lose-message pieces: they are created in Awake,
 * given image index i in Start, and played with clip i by startEndLoseMessage.
 */
using UnityEngine;

public class GameEndLose : MonoBehaviour {

	private const int ITEM_LOSE_MESSAGE = 3;

	private Vector3[] POSITION_LOSE_MESSAGE;
	
	public GameObject preLoseMessage;
	
	private GameObject[] gLoseMessage;

	private string[] ANIME_NAME;

	// Use this for initialization
	private void Awake () {
		// The second and third pieces start at the same place, 8.6; only their image and clip
		// differ.
		POSITION_LOSE_MESSAGE = new Vector3[ITEM_LOSE_MESSAGE] {
			new Vector3(-0.6f, 0.0f, 0.0f),
			new Vector3( 8.6f, 0.0f, 0.0f),
			new Vector3( 8.6f, 0.0f, 0.0f),
		};

		gLoseMessage = new GameObject[ITEM_LOSE_MESSAGE];

		for (int i = 0; i < ITEM_LOSE_MESSAGE; i++) {
			gLoseMessage[i] = Instantiate(preLoseMessage) as GameObject;
			gLoseMessage[i].transform.parent = transform;
			gLoseMessage[i].transform.localPosition = POSITION_LOSE_MESSAGE[i];
		}

		ANIME_NAME = new string[ITEM_LOSE_MESSAGE] {
			"game_end_lose_message1",
			"game_end_lose_message2",
			"game_end_lose_message3",
		};
	}
	
	// Use this for initialization
	private void Start () {
		for (int i = 0; i < ITEM_LOSE_MESSAGE; i++) {
			gLoseMessage[i].SendMessage("setImage", i);
		}
	}
	
	// Update is called once per frame
	private void Update () {
	
	}

	/// <summary>
	/// All three clips are started in the same call.
	/// </summary>
	private void startEndLoseMessage() {
		for (int i = 0; i < ITEM_LOSE_MESSAGE; i++) {
			gLoseMessage[i].animation.Play(ANIME_NAME[i]);
		}
	}

}
