/*
 * Drives the Pati character sprite through the game phases. It instantiates sweat, balloon and
 * smoke children in Awake, shows an image for each phase, and moves itself to an offset tied to
 * that image's range. stop pauses the turn and trouble clips and records each playing clip's time,
 * and restart resumes them from that time. The start balloon appears only if setStartBalloon runs
 * after start, because start clears the flag.
 */
using UnityEngine;

public class GameCharacterPati : ImageMonoBehaviour {

	private const int PATI_NORMAL = 0;
	private const int PATI_START = 1;
	private const int PATI_CLEAR = 2;
	private const int PATI_FAIL = 3;
	
	private const int PATI_LOOP_START = 4;
	private const int PATI_LOOP_END = 7;
	
	private const int PATI_TRABLE_START = 8;
	private const int PATI_TRABLE_END = 10;

	private const int POSITION_NORMAL = 0;
	private const int POSITION_LOOP = 1;
	private const int POSITION_TRABLE = 2;

	private const int ANIME_TURN = 0;
	private const int ANIME_TRABLE = 1;

	/// <summary>
	/// Offsets for the normal, loop and trouble images; Start turns them into absolute local
	/// positions.
	/// </summary>
	private Vector3[] POSITION_PATI;

	public GameObject preSweat;
	public GameObject preBalloon;
	public GameObject preSmoke;

	private GameObject gSweat;
	private GameObject gBalloon;
	private GameObject gSmoke;
	
	string ANIME_NAME_IN;
	string ANIME_NAME_START;
	string ANIME_NAME_SMOKE;
	string[] ANIME_NAME;
	bool[] bAnime;
	float[] sTime;

	bool bBalloon;

	void Awake(){
		base.Awake ();
		POSITION_PATI = new Vector3[]{
			new Vector3(0f,0f,0),
			new Vector3(0.17f,0f,0),
			new Vector3(-0.17f,0.21f,0)
		};
		gSweat = Instantiate (preSweat) as GameObject;
		gSweat.transform.parent = transform;
		gSweat.transform.localPosition = new Vector3 (-0.32f, 0.21f, 0);
		gBalloon = Instantiate (preBalloon) as GameObject;
		gBalloon.transform.parent = transform;
		gBalloon.transform.localPosition = new Vector3 (-2.56f, 0.55f, 0);
		gSmoke = Instantiate (preSmoke) as GameObject;
		gSmoke.transform.parent = transform;
		gSmoke.transform.localPosition = new Vector3 (-0.2f,0f,0);
		gSmoke.renderer.sortingOrder = GameConst.ORDER_SMOKE_PATI;
		
		ANIME_NAME_IN = "game_character_pati_in";
		ANIME_NAME_START = "game_character_pati_start";
		ANIME_NAME = new string[] { "game_character_pati_turn", "game_character_pati_trable" };
		ANIME_NAME_SMOKE = "game_character_smoke";
		// One paused flag and one saved time per clip in ANIME_NAME, indexed by ANIME_TURN and
		// ANIME_TRABLE.
		bAnime = new bool[ANIME_NAME.Length];
		sTime = new float[ANIME_NAME.Length];
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			bAnime [i] = false;
			sTime [i] = 0;
		}
	}

	// Use this for initialization
	void Start () {
		// Adds the scene-set local position once, so setImageData places the sprite relative to
		// where it was authored; for example, a base x of 1.0 makes the loop offset x 1.17.
		for (int i = 0; i < POSITION_PATI.Length; i++) {
			POSITION_PATI [i].x += transform.localPosition.x;
			POSITION_PATI [i].y += transform.localPosition.y;
			POSITION_PATI [i].z += transform.localPosition.z;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	private void init(){
		gSmoke.renderer.enabled = false;
		gSweat.SendMessage ("init");
		gBalloon.SendMessage ("init", GameConst.CHARACTER_PATI);
		setImageData (PATI_NORMAL);
		
	}

	private void mainIn(){
		animation.Play (ANIME_NAME_IN);
		gSmoke.animation.Play (ANIME_NAME_SMOKE);
	}

	private void start(){
		animation.Play (ANIME_NAME_START);
		bBalloon = false;
	}

	private void setStartBalloon(){
		bBalloon = true;
	}

	private void setBalloon(){
		setImageData (PATI_START);
		if (bBalloon) {
			gBalloon.SendMessage ("setMessage", GameCharacterBalloon.MESSAGE_START);
		}
	}

	private void endStartBalloon(){
		if (bBalloon) {
			gBalloon.SendMessage ("setEnabled", false);
		}
	}

	private void turn(int time){
		setImageData (PATI_LOOP_START);
		CommonFunction.turnAnime (animation, ANIME_NAME [ANIME_TURN]);
		gSweat.SendMessage ("turnSweat",time);
	}

	private void turnTrable(){
		setImageData (PATI_TRABLE_START);
		CommonFunction.turnAnime (animation, ANIME_NAME [ANIME_TRABLE]);
		gSweat.SendMessage ("turnTrableSweat");

	}

	private void stop(){
		for (int i=0; i<ANIME_NAME.Length; i++) {
			// Only clips that are playing at pause time are flagged, so restart does not start a
			// clip that was idle.
			if(animation.IsPlaying(ANIME_NAME[i])){
				bAnime [i] = true;
				sTime [i] = animation [ANIME_NAME [i]].time;
				animation.Stop (ANIME_NAME [i]);
			}
		}
		gSweat.SendMessage ("stop");
		
	}

	private void restart(){
		for (int i=0; i<ANIME_NAME.Length; i++){
			if(bAnime[i]){
				bAnime[i] = false;
				animation [ANIME_NAME [i]].time = sTime [i];
				animation.Play(ANIME_NAME[i]);
			}
		}
		gSweat.SendMessage ("restart");
		
	}

	/// <summary>
	/// Hides the sweat and returns the sprite to the normal image and position.
	/// </summary>
	private void over(){
		gSweat.renderer.enabled = false;
		setImageData (PATI_NORMAL);
	}

	private void end(int e){

		// Plain clear and over clear share one image here; any other value leaves the current
		// image unchanged.
		switch(e){
		case CommonData.END_RESULT_OVER_CLEAR:
		case CommonData.END_RESULT_CLEAR:
			setImageData (PATI_CLEAR);
			break;
		case CommonData.END_RESULT_FAILURE:
			setImageData (PATI_FAIL);
			break;
		}

	}
	
	private void setEndBalloon(int e){
		// Unlike end, the two clear results get different messages: a plain clear shows success
		// and an over clear shows the high-score message.
		switch(e){
		case CommonData.END_RESULT_CLEAR:
			gBalloon.SendMessage ("setMessage", GameCharacterBalloon.MESSAGE_SUCCESS);
			break;
		case CommonData.END_RESULT_OVER_CLEAR:
			gBalloon.SendMessage ("setMessage", GameCharacterBalloon.MESSAGE_HISCORE);
			break;
		case CommonData.END_RESULT_FAILURE:
			gBalloon.SendMessage ("setMessage", GameCharacterBalloon.MESSAGE_FAILURE);
			break;
		}
	}

	/// <summary>
	/// Position follows the image index range: 4 to 7 uses the loop offset, 8 to 10 the trouble
	/// offset, and anything else (normal, start, clear, fail) the normal offset. For example,
	/// PATI_LOOP_START (4) moves the sprite to the loop position.
	/// </summary>
	private void setImageData(int i){
		setImage(i);

		if(i >= PATI_LOOP_START && i <= PATI_LOOP_END){
			transform.localPosition = POSITION_PATI [POSITION_LOOP];
		}else if(i >= PATI_TRABLE_START && i <= PATI_TRABLE_END){
			transform.localPosition = POSITION_PATI [POSITION_TRABLE];
		}else{
			transform.localPosition = POSITION_PATI [POSITION_NORMAL];
		}
	}



}
