/*
 * Drives one character sprite, Sie, through the phases of a game. Awake builds the sweat, balloon
 * and smoke children and the clip tables, and Start turns three position offsets into local
 * positions. None of the private phase methods (init, mainIn, start, turn, stop, restart, over,
 * end and the balloon ones) is called inside the class, so they run when sent by name. Each sets
 * an image through setImageData, plays clips and forwards matching messages to the sweat and
 * balloon children. stop and restart share bAnime and sTime, so paused clips resume where they
 * left off.
 */
using UnityEngine;

public class GameCharacterSie : ImageMonoBehaviour {

    /// <summary>
    /// Image indices passed to setImage. 4 to 7 and 8 to 10 are inclusive ranges that setImageData
    /// maps to a position, and only the first entry of each range is ever set here.
    /// </summary>
    private const int SIE_NORMAL	= 0;
    private const int SIE_START		= 1;
    private const int SIE_CLEAR		= 2;
    private const int SIE_FAIL		= 3;
    private const int SIE_LOOP_START= 4;
    private const int SIE_LOOP_END	= 7;
    private const int SIE_TRABLE_START= 8;
    private const int SIE_TRABLE_END= 10;

    /// <summary>
    /// Indexes into POSITION_SIE.
    /// </summary>
    private const int POSITION_NORMAL = 0;
    private const int POSITION_LOOP   = 1;
    private const int POSITION_TRABLE = 2;

    /// <summary>
    /// Indexes into ANIME_NAME, bAnime and sTime, which all have the same length.
    /// </summary>
    private const int ANIME_TURN	= 0;
    private const int ANIME_TRABLE	= 1;

	/// <summary>
	/// Holds offsets until Start adds transform.localPosition to them; after that they are the
	/// final local positions that setImageData chooses from.
	/// </summary>
	private Vector3[] POSITION_SIE;

    public GameObject preSweat;
	public GameObject preBalloon;
	public GameObject preSmoke;

	private GameObject gSweat;
	private GameObject gBalloon;
	private GameObject gSmoke;

	private string ANIME_NAME_IN;
	private string ANIME_NAME_START;
	private string ANIME_NAME_SMOKE;

	private string[] ANIME_NAME;

	/// <summary>
	/// For each clip in ANIME_NAME, whether stop halted it and the time it had reached, both read
	/// back by restart.
	/// </summary>
	private bool[] bAnime;
	private float[] sTime;

	/// <summary>
	/// True only between setStartBalloon and the next start, and gates both the start message in
	/// setBalloon and its hiding in endStartBalloon.
	/// </summary>
	private bool bBalloon;

	// Use this for initialization
	private void Awake() {
		base.Awake();

		POSITION_SIE = new Vector3[] {
			new Vector3(0.0f, 0.0f, 0.0f),
			new Vector3(-0.14f, 0.0f, 0.0f),
			new Vector3(-0.14f, 0.13f, 0.0f)
		};

		// The children are made in Awake, so they exist before any Start runs and every later
		// method can message them.
		gSweat = Instantiate(preSweat) as GameObject;
		gSweat.transform.parent = transform;
		gSweat.transform.localPosition = new Vector3(0.05f, 0.21f, 0.0f);

		gBalloon = Instantiate(preBalloon) as GameObject;
		gBalloon.transform.parent = transform;
		gBalloon.transform.localPosition = new Vector3(-2.56f, 0.55f, 0.0f);

		gSmoke = Instantiate(preSmoke) as GameObject;
		gSmoke.transform.parent = transform;
		gSmoke.transform.localPosition = new Vector3(-0.2f , 0.0f , 0.0f);
		// Fixed sorting order for this character's smoke, taken from GameConst.
		gSmoke.renderer.sortingOrder = GameConst.ORDER_SMOKE_SIE;

		ANIME_NAME_IN    = "game_character_sie_in";
		ANIME_NAME_START = "game_character_sie_start";

		ANIME_NAME = new string[2] {
			"game_character_sie_turn",
			"game_character_sie_trable",
		};

		ANIME_NAME_SMOKE = "game_character_smoke";

		bAnime = new bool[ANIME_NAME.Length];
		sTime  = new float[ANIME_NAME.Length];

		for (int i = 0; i < ANIME_NAME.Length; i++) {
			bAnime[i] = false;
			sTime[i]  = 0.0f;
		}
	}
	
	// Use this for initialization
	private void Start() {
		// Adds the local position the object has when Start runs. A start at (1.0, 2.0, 0) gives a
		// loop position of (0.86, 2.0, 0); moving the object before Start would shift all three
		// positions.
		for (int i = 0; i < POSITION_SIE.Length; i++) {
			POSITION_SIE[i].x += transform.localPosition.x;
			POSITION_SIE[i].y += transform.localPosition.y;
			POSITION_SIE[i].z += transform.localPosition.z;
		}

	}
	
	// Update is called once per frame
	private void Update() {
	}

	private void init() {
		// Resets for a new round: the smoke is hidden, the sweat image is cleared, the balloon is
		// told which character it belongs to, and Sie returns to the normal image and position.
		gSmoke.renderer.enabled = false;
		gSweat.SendMessage("init");
		gBalloon.SendMessage("init", GameConst.CHARACTER_SIE);
		setImageData(SIE_NORMAL);
	}

	private void mainIn() {
		animation.Play(ANIME_NAME_IN);
		gSmoke.animation.Play(ANIME_NAME_SMOKE);
	}

	private void start() {
		animation.Play(ANIME_NAME_START);

		// GameCharacter.start picks one character at random and calls setStartBalloon right after
		// start.
		bBalloon = false;
	}

	/// <summary>
	/// Must come after start, because start resets this flag.
	/// </summary>
	private void setStartBalloon() {
		bBalloon = true;
	}

	private void setBalloon() {
		// Shows the start image at the normal position; only the character flagged by
		// setStartBalloon also gets the start message.
		setImageData(SIE_START);

		if (bBalloon) {
			gBalloon.SendMessage("setMessage", GameCharacterBalloon.MESSAGE_START);
		}
	}

	private void endStartBalloon() {
		if (bBalloon) {
			gBalloon.SendMessage("setEnabled", false);
		}
	}

	/// <summary>
	/// time goes on to gSweat, which picks its clip from it; the image switches into the loop range
	/// first, so the sprite moves to the loop position.
	/// </summary>
	private void turn(int time) {
		setImageData(SIE_LOOP_START);
		CommonFunction.turnAnime(animation, ANIME_NAME[ANIME_TURN]);

		gSweat.SendMessage("turnSweat", time);
	}

	private void turnTrable() {
		setImageData(SIE_TRABLE_START);
		CommonFunction.turnAnime(animation, ANIME_NAME[ANIME_TRABLE]);

		gSweat.SendMessage("turnTrableSweat");
	}
	
	/// <summary>
	/// Only the turn and TRABLE clips are saved here; the in and start clips are not in ANIME_NAME,
	/// so stop leaves them untouched.
	/// </summary>
	private void stop() {
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			if (animation.IsPlaying(ANIME_NAME[i])) {
				bAnime[i] = true;
				sTime[i]  = animation[ANIME_NAME[i]].time;

				animation.Stop(ANIME_NAME[i]);
			}
		}

		gSweat.SendMessage("stop");
	}
	
	private void restart() {
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			// Each flag is cleared as it is used, so a second restart without a stop plays
			// nothing.
			if (bAnime[i]) {
				bAnime[i] = false;
				animation[ANIME_NAME[i]].time = sTime[i];

				animation.Play(ANIME_NAME[i]);
			}
		}

		gSweat.SendMessage("restart");
	}

	private void over() {
		// Hides the sweat child's renderer and returns Sie to the normal image and position.
		gSweat.renderer.enabled = false;
		setImageData(SIE_NORMAL);
	}

	private void end(int result) {
		// Both clear results give the clear image; any other result leaves the image and position
		// unchanged.
		switch (result) {
		case CommonData.END_RESULT_CLEAR:
		case CommonData.END_RESULT_OVER_CLEAR:
			setImageData(SIE_CLEAR);
			break;
		case CommonData.END_RESULT_FAILURE:
			setImageData(SIE_FAIL);
			break;
		}
	}

	/// <summary>
	/// result: 1 clear, 2 clear with a new high score, 3 failure.
	/// </summary>
	private void setEndBalloon(int result) {
		// Any other result sends nothing, so the balloon stays as it was.
		switch (result) {
		case CommonData.END_RESULT_CLEAR:
			gBalloon.SendMessage("setMessage", GameCharacterBalloon.MESSAGE_SUCCESS);
			break;
		case CommonData.END_RESULT_OVER_CLEAR:
			gBalloon.SendMessage("setMessage", GameCharacterBalloon.MESSAGE_HISCORE);
			break;
		case CommonData.END_RESULT_FAILURE:
			gBalloon.SendMessage("setMessage", GameCharacterBalloon.MESSAGE_FAILURE);
			break;
		}
	}

	/// <summary>
	/// 4 to 7 pick POSITION_LOOP and 8 to 10 pick POSITION_TRABLE; 0 to 3 or any other index picks
	/// POSITION_NORMAL.
	/// </summary>
	private void setImageData(int i) {
		setImage(i);

		if (i >= SIE_LOOP_START && i <= SIE_LOOP_END) {
			transform.localPosition = POSITION_SIE[POSITION_LOOP];
		} else if (i >= SIE_TRABLE_START && i <= SIE_TRABLE_END) {
			transform.localPosition = POSITION_SIE[POSITION_TRABLE];
		} else {
			transform.localPosition = POSITION_SIE[POSITION_NORMAL];
		}
	}
}
