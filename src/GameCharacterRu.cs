/*
 * Controls the Ru character sprite with instantiated sweat, balloon and smoke children, phase
 * images with offsets chosen by image range, and pause and resume of clips through saved times.
 * Trouble handling is where it differs: turnTrable takes an index that selects one of five trouble
 * clips, and the same index later sets the sprite's sorting order. turnTrable must run before
 * setOrder, which reads the stored index.
 */
using UnityEngine;

public class GameCharacterRu : ImageMonoBehaviour {
	private const int RU_NORMAL = 0;
	private const int RU_START = 1;
	private const int RU_CLEAR = 2;
	private const int RU_FAIL = 3;

	private const int RU_LOOP_START = 4;
	private const int RU_LOOP_END = 5;

	private const int RU_TRABLE_START = 6;
	private const int RU_TRABLE_END = 11;

	private const int POSITION_NORMAL = 0;
	private const int POSITION_LOOP = 1;
	private const int POSITION_TRABLE = 2;

	/// <summary>
	/// Sorting orders used by setOrder and returnOrder; 830 is this sprite's normal layer.
	/// </summary>
	private const int ORDER_AFTER_PATI = 805;
	private const int ORDER_AFTER_SIE = 815;
	private const int ORDER_RU = 830;

	private const int ANIME_TURN = 0;

	private Vector3[] POSITION_RU;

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

	private int cleantrable;

	private bool bBalloon;
	

	void Awake(){
		base.Awake ();
		POSITION_RU = new Vector3[]{
			new Vector3(0f,0f,0),
			new Vector3(-1.35f,-0.02f,0),
			new Vector3(-0.15f,0.15f,0)
		};
		gSweat = Instantiate (preSweat) as GameObject;
		gSweat.transform.parent = transform;
		gSweat.transform.localPosition = new Vector3 (1.40f, 0.21f, 0);
		gBalloon = Instantiate (preBalloon) as GameObject;
		gBalloon.transform.parent = transform;
		gBalloon.transform.localPosition = new Vector3 (-2.56f, 0.55f, 0);
		gSmoke = Instantiate (preSmoke) as GameObject;
		gSmoke.transform.parent = transform;
		gSmoke.transform.localPosition = new Vector3 (-0.2f,0f,0);
		gSmoke.renderer.sortingOrder = GameConst.ORDER_SMOKE_RU;

		ANIME_NAME_IN = "game_character_ru_in";
		ANIME_NAME_START = "game_character_ru_start";
		// Index 0 is the turn clip; indexes 1 to 5 are the trouble clips, reached through
		// cleantrable+1.
		ANIME_NAME = new string[] { "game_character_ru_turn", "game_character_ru_trable1", "game_character_ru_trable2", 
			"game_character_ru_trable3", "game_character_ru_trable4", "game_character_ru_trable5"};
		ANIME_NAME_SMOKE = "game_character_smoke";
		bAnime = new bool[ANIME_NAME.Length];
		sTime = new float[ANIME_NAME.Length];
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			bAnime [i] = false;
			sTime [i] = 0;
		}
	}
	
	// Use this for initialization
	void Start () {
		// Converts the offsets into absolute positions once, based on the authored local position.
		for (int i = 0; i < POSITION_RU.Length; i++) {
			POSITION_RU [i].x += transform.localPosition.x;
			POSITION_RU [i].y += transform.localPosition.y;
			POSITION_RU [i].z += transform.localPosition.z;
		}
	}

	// Update is called once per frame
	void Update () {
		
	}

	private void init(){
		gSmoke.renderer.enabled = false;
		gSweat.SendMessage ("init");
		gBalloon.SendMessage ("init", GameConst.CHARACTER_RU);
		setImageData (RU_NORMAL);
		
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
		setImageData (RU_START);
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
		// Restores the normal sorting order, which a previous trouble may have changed.
		returnOrder ();
		setImageData (RU_LOOP_START);
		CommonFunction.turnAnime (animation, ANIME_NAME [ANIME_TURN]);
		gSweat.SendMessage ("turnSweat", time);
	}

	private void turnTrable(int t){
		// Applies an initial trouble sorting order; setOrder later replaces it based on the index
		// stored below.
		renderer.sortingOrder = GameConst.ORDER_RU_TRABLE_INIT;
		setImageData (RU_TRABLE_START);
		cleantrable = t;
		// The stored index picks the clip, so 2 plays game_character_ru_trable3.
		CommonFunction.turnAnime (animation, ANIME_NAME [cleantrable+1]);
		gSweat.SendMessage ("turnTrableSweat");
		
	}

	/// <summary>
	/// Sorting order depends on the stored trouble index: 0 gives 805, 1 or 2 gives 815, and 3 or 4
	/// gives ORDER_FOOD_TRABLE plus 5 per index minus one. For example, index 3 gives
	/// ORDER_FOOD_TRABLE+14. Any other value keeps the order set in turnTrable.
	/// </summary>
	private void setOrder(){
		switch (cleantrable) {
		case 0:
			renderer.sortingOrder = ORDER_AFTER_PATI;
			break;
		case 1:
		case 2:
			renderer.sortingOrder = ORDER_AFTER_SIE;
			break;
		case 3:
		case 4:
			renderer.sortingOrder = GameConst.ORDER_FOOD_TRABLE+cleantrable*5-1;
			break;
		}
	
	}

	private void returnOrder(){
		renderer.sortingOrder = ORDER_RU;

	}

	private void stop(){
		// Clips that are not playing at pause time stay unflagged, and restart does not resume
		// them.
		for (int i=0; i<ANIME_NAME.Length; i++) {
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
	
	private void over(){
		gSweat.renderer.enabled = false;
		setImageData (RU_NORMAL);
	}
	
	private void end(int e){
		
		// Both clears use the clear image and a failure the fail image; other values keep the current image.
		switch(e){
		case CommonData.END_RESULT_OVER_CLEAR:
		case CommonData.END_RESULT_CLEAR:
			setImageData (RU_CLEAR);
			break;
		case CommonData.END_RESULT_FAILURE:
			setImageData (RU_FAIL);
			break;
		}
		
	}
	
	private void setEndBalloon(int e){
		// A plain clear shows the success message and an over clear the high-score message, so the
		// two clears differ here even though end treats them alike.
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
	/// Image index 4 or 5 takes the loop offset, 6 to 11 the trouble offset, and any other index
	/// the normal offset. For example, RU_TRABLE_START (6) moves Ru to the trouble position.
	/// </summary>
	private void setImageData(int i){
		setImage(i);
		if(i >= RU_LOOP_START && i <= RU_LOOP_END){
			transform.localPosition = POSITION_RU [POSITION_LOOP];
		}else if(i >= RU_TRABLE_START && i <= RU_TRABLE_END){
			transform.localPosition = POSITION_RU [POSITION_TRABLE];
		}else{
			transform.localPosition = POSITION_RU [POSITION_NORMAL];
		}
	}


}
