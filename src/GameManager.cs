/*
 * Drives one play of a stage from the fade-in to the next scene load. Update polls the current
 * scene and managerScene switches it, doing each scene's one-time work on entry. During
 * SCENE_GAME, elapsed time is cut into turns. Each turn first applies the stock and middle rows
 * worked out by the turn before (wStock, wMiddle), then either halts for a witch or moves the belt
 * and cooks, scores the cards and works out the next rows. The judge array is shared scratch space
 * for cook, findFood and setFoodStock, so those calls must not overlap. Records reach CommonData
 * only when endresult is at most END_RESULT_FAILURE.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs the game scene: the scene flow (GameConst.SCENE_*), the turns of the belt, the result and
/// the save. The parts are driven by SendMessage and read MainDataGame by reference.
/// </summary>
public class GameManager : MonoBehaviour {

	//---------------------------------------------
	// 定数
	//---------------------------------------------
	private const float TIME_TURN		= 1.0f;		// 1ターン
	/// <summary>
	/// Update calls turnHalf once per turn when tTurn passes this value; bHalf blocks a second
	/// call, and turn() clears it again.
	/// </summary>
	private const float TIME_TURN_HALF	= 0.5f;		// ターンの半分
	private const float WAIT_OVER		= 2.0f;		// 終了ラインの待ち
	private const float WAIT_END		= 2.0f;		// 終了メッセージの待ち

	/// <summary>
	/// Used as Random.Range(0, 5) != 0, which yields 0..4, so each slot of a new next row stays 0
	/// (empty) one time in five.
	/// </summary>
	private const int PERCENT_EMPTY		= 5;		// 次の列が空になる 1/5
	/// <summary>
	/// Same pattern as PERCENT_EMPTY: Random.Range(0, 30) == 0 gives the cat a 1 in 30 chance per
	/// belt turn, and moveMiddle tries only when the middle row has a free slot.
	/// </summary>
	private const int PERCENT_CAT		= 30;		// 黒猫が来る 1/30

	/// <summary>
	/// These mirror KeyAction's ON and HOLD. Those are protected there, so this class cannot reach
	/// them, and it writes these values straight into common.dataKeyMouse.key.
	/// </summary>
	private const int KEY_ON			= 1;		// KeyAction の ON
	private const int KEY_HOLD			= 2;		// KeyAction の HOLD

	private const string ANIME_BLACK_IN		= "game_black_in";
	private const string ANIME_BLACK_OUT	= "game_black_out";
	private const string ANIME_START		= "game_start_message";

	//---------------------------------------------
	// サウンド(GameConst.SE_GAME_*)
	//---------------------------------------------
	public AudioClip[]		sound;

	//---------------------------------------------
	// オブジェクト
	//---------------------------------------------
	private GameObject		gBlack;
	private GameObject		gStart;
	private GameObject		gStop;
	private GameObject		gEnd;
	private GameObject		gFood;
	private GameObject		gKobito;
	private GameObject		gCharacter;
	private GameObject		gRecipe;
	private GameObject		gInfo;
	private GameObject		gWaku;
	private GameObject		gPart;
	private GameObject		gBlackCat;
	private GameObject		gFoodBelt;
	private GameObject		gStartMessage;
	/// <summary>
	/// The six objects reached by sendParts. gRecipe and gBlackCat are messaged on their own,
	/// because they take different messages.
	/// </summary>
	private GameObject[]	gParts;			// turn, turnTrable, stop, restart, over を受ける

	//---------------------------------------------
	// データ
	//---------------------------------------------
	private CommonData		common;
	private MainDataGame	data;

	private MouseGameMain	mMain;
	private KeyGameMain		kMain;
	private MouseGameEnd	mEnd;
	private KeyGameEnd		kEnd;

	//---------------------------------------------
	// メンバ変数
	//---------------------------------------------
	private bool			bFirst;
	/// <summary>
	/// Current GameConst.SCENE_* value. Only managerScene assigns it, except that RESTART puts it
	/// back to SCENE_GAME.
	/// </summary>
	private int				scene;
	private float			tTurn;			// ターンの経過時間
	private bool			bHalf;
	/// <summary>
	/// Countdown for SCENE_OVER and SCENE_END; managerScene loads it on entry, and Update moves on
	/// when it reaches 0.
	/// </summary>
	private float			tWait;
	/// <summary>
	/// Distinct raw ingredient ids of this stage. Both the starting belt and every new next row
	/// draw from it uniformly.
	/// </summary>
	private List<int>		wRaw;			// ステージの食材
	/// <summary>
	/// Indexes 0..FOOD_STOCK-1 hold the stock, and FOOD_STOCK + y holds the item that left the belt
	/// at row y. The check and cook flags on each entry keep one item from serving two ingredients.
	/// </summary>
	private StatusFood[]	judge;			// 判定用：ストック 0..9、ベルト 10..14
	/// <summary>
	/// wStock and wMiddle are worked out during one turn but copied into data.stock and data.middle
	/// only at the start of the next turn. Until then the parts can show items moving from their
	/// current place to their after place.
	/// </summary>
	private int[]			wStock;			// このターンの後のストック
	private int[]			wMiddle;		// このターンの後の中継地

	void Awake () {
		gBlack		= GameObject.Find( "GameBlack");
		gStart		= GameObject.Find( "GameStart");
		gStop		= GameObject.Find( "GameStop");
		gEnd		= GameObject.Find( "GameEnd");
		gFood		= GameObject.Find( "GameFood");
		gKobito		= GameObject.Find( "GameKobito");
		gCharacter	= GameObject.Find( "GameCharacter");
		gRecipe		= GameObject.Find( "GameRecipe");
		gInfo		= GameObject.Find( "GameInfo");
		gWaku		= GameObject.Find( "GameWaku");
		gPart		= GameObject.Find( "GamePart");
		gBlackCat	= GameObject.Find( "GameBlackCat");
		gFoodBelt		= gFood.transform.Find( "FoodBelt").gameObject;
		gStartMessage	= gStart.transform.Find( "GameStartMessage/StartMessageData").gameObject;

		gParts		= new GameObject[] { gFood, gKobito, gCharacter, gInfo, gWaku, gPart };

		// CommonData.Awake calls DontDestroyOnLoad on GameData, so the object is still there after
		// the scene load and Find returns it here.
		common		= GameObject.Find( "GameData").GetComponent<CommonData>();

		bFirst		= true;
	}

	void Start () {
	}

	/// <summary>
	/// The first frame comes after every Start (GameRecipe sets its card indexes there).
	/// </summary>
	void Update () {
		if ( bFirst) {
			bFirst	= false;
			init();
			managerScene( GameConst.SCENE_IN);
			return;
		}

		// SCENE_STOP and SCENE_RESTART have no case here. While stopped, Update does nothing until
		// a part that got this manager through setManager calls managerScene again.
		switch ( scene) {
			case GameConst.SCENE_IN :
				//--- フェードインが終わったら
				if ( !gBlack.animation.IsPlaying( ANIME_BLACK_IN)) {
					managerScene( GameConst.SCENE_START);
				}
				break;
			case GameConst.SCENE_START :
				//--- スタートメッセージが終わったら
				if ( !gStartMessage.animation.IsPlaying( ANIME_START)) {
					managerScene( GameConst.SCENE_GAME);
				}
				break;
			case GameConst.SCENE_GAME :
				//--- ターン
				tTurn	+= Time.deltaTime;
				if ( !bHalf && tTurn >= TIME_TURN_HALF) {
					turnHalf();
				}
				if ( tTurn >= TIME_TURN) {
					// Subtracting keeps the leftover time. If tTurn reaches 1.03, the next turn
					// starts counting from 0.03, so turn timing does not drift.
					tTurn	-= TIME_TURN;
					turn();
				}
				// turn() can switch to SCENE_OVER when time runs out; this check keeps input from
				// being handled on that frame.
				if ( scene == GameConst.SCENE_GAME) {
					keyMouseAction();
				}
				break;
			case GameConst.SCENE_OVER :
				tWait	-= Time.deltaTime;
				if ( tWait <= 0) {
					managerScene( GameConst.SCENE_END);
				}
				break;
			case GameConst.SCENE_END :
				tWait	-= Time.deltaTime;
				if ( tWait <= 0) {
					managerScene( GameConst.SCENE_END_AFTER);
				}
				break;
			case GameConst.SCENE_END_AFTER :
				mEnd.mouseAction();
				kEnd.keyAction();
				if ( mEnd.mouseOK() || kEnd.keyOK()) {
					managerScene( GameConst.SCENE_OUT);
				}
				break;
			case GameConst.SCENE_OUT :
				//--- フェードアウトが終わったら
				if ( !gBlack.animation.IsPlaying( ANIME_BLACK_OUT)) {
					managerScene( GameConst.SCENE_SAVE);
				}
				break;
			case GameConst.SCENE_SAVE :
				// saveFile sets bMessageOK false and sets it back to true on success. After a
				// failed write, CommonData sets it true only when its error box is closed, so the
				// scene change waits for that.
				if ( common.bMessageOK) {
					managerScene( GameConst.SCENE_CHANGE);
				}
				break;
		}
	}

//-----------------------------------------------------------------------------
// Public
//-----------------------------------------------------------------------------
	public void managerScene ( int s) {
		// scene is set before the switch, so a managerScene call made inside a case (SAVE going to
		// CHANGE) or a reassignment (RESTART) decides the final scene.
		scene	= s;

		switch ( scene) {
			case GameConst.SCENE_IN :
				audio.volume	= GameConst.VOLUME_BGM;
				audio.Play();
				gBlack.SendMessage( "startManagerIn");
				gCharacter.SendMessage( "mainIn");
				break;
			case GameConst.SCENE_START :
				gStart.SendMessage( "startManagerStart");
				gCharacter.SendMessage( "start");
				gKobito.SendMessage( "start");
				break;
			case GameConst.SCENE_GAME :
				gFood.SendMessage( "gameStart");
				mMain.start();
				kMain.start();
				//--- 最初のターンはすぐ
				tTurn	= 0;
				turn();
				break;
			case GameConst.SCENE_STOP :
				sendParts( "stop");
				gRecipe.SendMessage( "stop");
				gBlackCat.SendMessage( "stop");
				audio.volume	= GameConst.VOLUME_BGM_STOP;
				audio.PlayOneShot( sound[GameConst.SE_GAME_STOP]);
				gStop.SendMessage( "startManagerStopIn");
				break;
			case GameConst.SCENE_RESTART :
				sendParts( "restart");
				gRecipe.SendMessage( "restart");
				gBlackCat.SendMessage( "restart");
				audio.volume	= GameConst.VOLUME_BGM;
				mMain.start();
				kMain.start();
				//--- ターンの時間はそのまま続く
				scene	= GameConst.SCENE_GAME;
				break;
			case GameConst.SCENE_OVER :
				//--- 次の列へ向かった料理は消す(次の列は表示されない)
				for( int j=0; j<GameConst.FOOD_NEXT; j++ ){
					data.middlenext[j].clear();
				}
				// Normal speed is restored so the WAIT_OVER and WAIT_END countdowns take their
				// real length even after acceleration.
				Time.timeScale	= GameConst.TIME_NORMAL;
				sendParts( "over");
				gEnd.SendMessage( "startManagerOver");
				audio.PlayOneShot( sound[GameConst.SE_GAME_END]);
				tWait	= WAIT_OVER;
				break;
			case GameConst.SCENE_END :
				// Clearing needs at least the stage's clear count of finished sweets. A new high
				// score needs a strict increase: with hiScore 500, a score of 500 gives
				// END_RESULT_CLEAR and 501 gives END_RESULT_OVER_CLEAR.
				if ( data.clearcount >= data.fileStage[data.stage].clear) {
					if ( data.score > data.saveStage[data.stage].hiScore) {
						data.endresult	= CommonData.END_RESULT_OVER_CLEAR;
					} else {
						data.endresult	= CommonData.END_RESULT_CLEAR;
					}
					audio.PlayOneShot( sound[GameConst.SE_GAME_CLEAR]);
				} else {
					data.endresult	= CommonData.END_RESULT_FAILURE;
					audio.PlayOneShot( sound[GameConst.SE_GAME_FAIL]);
				}
				gFood.SendMessage( "end");
				gKobito.SendMessage( "end");
				gCharacter.SendMessage( "end");
				gEnd.SendMessage( "startManagerEnd", data.endresult);
				tWait	= WAIT_END;
				break;
			case GameConst.SCENE_END_AFTER :
				gInfo.SendMessage( "endAfter");
				mEnd.start();
				kEnd.start();
				break;
			case GameConst.SCENE_OUT :
				gBlack.SendMessage( "startManagerOut");
				audio.Stop();
				break;
			case GameConst.SCENE_SAVE :
				//--- 最後まで遊んだ時だけ記録する(4,5 はストップから)
				if ( data.endresult <= CommonData.END_RESULT_FAILURE) {
					// Each record keeps the larger of the saved value and this play's value, so a
					// weaker play leaves it unchanged. The cards are matched to maxRecipeCombo by
					// index; both have four entries.
					DataSaveStage st	= data.saveStage[data.stage];
					if ( st.hiScore < data.score) st.hiScore = data.score;
					if ( st.maxCookCombo < data.maxcookcombo) st.maxCookCombo = data.maxcookcombo;
					for( int c=0; c<data.card.Length; c++ ){
						if ( st.maxRecipeCombo[c] < data.card[c].maxcombo) st.maxRecipeCombo[c] = data.card[c].maxcombo;
					}
					common.saveGame();
				} else {
					// Nothing to save, so this goes straight on, and the scene ends as
					// SCENE_CHANGE without waiting in SCENE_SAVE.
					managerScene( GameConst.SCENE_CHANGE);
				}
				break;
			case GameConst.SCENE_CHANGE :
				Time.timeScale	= GameConst.TIME_NORMAL;
				if ( data.endresult == 5) {
					//--- やり直し
					Application.LoadLevel( "game");
				} else {
					// CommonData survives the load, so the menu scene can read forscreen after it
					// starts.
					common.forscreen	= MenuConst.STAGE;
					Application.LoadLevel( "menu");
				}
				break;
		}
	}

//-----------------------------------------------------------------------------
// Private
//-----------------------------------------------------------------------------
	private void init () {
		// The same MainDataGame object is reused for every play, so init is called on it before
		// this stage's values are filled in.
		data		= common.dataGame;
		data.init();

		//--- ステージ
		data.stage		= common.stage;
		DataFileStage fs	= data.fileStage[data.stage];
		data.time		= fs.time;
		data.clearsweet	= fs.sweet;

		//--- カード(0..2 中間料理、3 スイーツ)と、ステージの食材
		int[] id	= { fs.middle1, fs.middle2, fs.middle3, fs.sweet };
		wRaw		= new List<int>();
		for( int c=0; c<data.card.Length; c++ ){
			data.card[c].id		= id[c];
			data.card[c].point	= fs.recipePoint[c];
			for( int f=0; f<6; f++ ){
				data.card[c].food[f]	= fs.recipeFood[c,f];
				// Only ids above 20 and below FOOD_WITCH count as raw ingredients; 0 and lower ids
				// are left out. Contains keeps each id once, so recipes using 21, 21 and 22 give
				// wRaw {21, 22}, and each is drawn half the time.
				if ( fs.recipeFood[c,f] > 20 && fs.recipeFood[c,f] < GameConst.FOOD_WITCH && !wRaw.Contains( fs.recipeFood[c,f])) {
					wRaw.Add( fs.recipeFood[c,f]);
				}
			}
		}

		//--- ベルトは食材でいっぱい、最初の次の列
		for( int x=0; x<GameConst.FOOD_BELT_X; x++ ){
			for( int y=0; y<GameConst.FOOD_BELT_Y; y++ ){
				data.belt[x,y]	= wRaw[Random.Range( 0, wRaw.Count)];
			}
		}
		// One row is queued first so that setNext can take it and queue another. From then on the
		// queue always holds exactly one waiting row.
		data.dataNext.Enqueue( createNext());
		setNext();

		judge		= new StatusFood[GameConst.FOOD_JUDGE];
		for( int i=0; i<judge.Length; i++ ){
			judge[i]	= new StatusFood();
		}
		wStock		= new int[GameConst.FOOD_STOCK];
		wMiddle		= new int[GameConst.FOOD_MIDDLE];

		//--- 各パーツ
		gBlack.SendMessage( "setManager", this);
		gStart.SendMessage( "setManager", this);
		gStop.SendMessage( "setManager", this);
		gEnd.SendMessage( "setManager", this);

		// Every part gets the same MainDataGame reference, so values written during a turn are
		// seen by the parts without further messages.
		gFood.SendMessage( "init", data);
		gKobito.SendMessage( "init", data);
		gCharacter.SendMessage( "init", data);
		gRecipe.SendMessage( "init", data);
		gInfo.SendMessage( "init", data);
		gWaku.SendMessage( "init", data);
		gStop.SendMessage( "init", common);

		//--- キー・マウス
		mMain		= new MouseGameMain();
		mMain.setData( common);
		mMain.setGameFood( gFood);
		mMain.setGameWaku( gWaku);
		mMain.setAudio( audio);

		kMain		= new KeyGameMain();
		kMain.setData( common);
		kMain.setGameFood( gFood);
		kMain.setGameWaku( gWaku);
		kMain.setAudio( audio);

		mEnd		= new MouseGameEnd();
		mEnd.setData( common);
		kEnd		= new KeyGameEnd();
		kEnd.setData( common.dataKeyMouse);

		common.currentscreen	= MenuConst.STAGE;
	}

	//--- 次の列の1行：ステージの食材、1/5 で空
	private int[] createNext () {
		// New int arrays start at 0, so a slot the random check skips stays empty.
		int[] row	= new int[GameConst.FOOD_NEXT];
		for( int y=0; y<row.Length; y++ ){
			if ( Random.Range( 0, PERCENT_EMPTY) != 0) {
				row[y]	= wRaw[Random.Range( 0, wRaw.Count)];
			}
		}
		return row;
	}

	//--- 次の列を出す(1行は待たせておく)
	private void setNext () {
		int[] row	= data.dataNext.Dequeue();
		data.dataNext.Enqueue( createNext());
		for( int y=0; y<GameConst.FOOD_NEXT; y++ ){
			data.next[y].clear();
			data.next[y].food	= row[y];
			// Only a filled slot can tumble. moveBelt puts 0 on the belt for a tumbling slot, so
			// its ingredient never arrives.
			data.next[y].tumble	= ( row[y] != 0 && Random.Range( 0, 100) < GameConst.PERCENT_KOBITO_NEXT_TUMBLE);
		}
	}

	private void sendParts ( string name) {
		for( int i=0; i<gParts.Length; i++ ){
			gParts[i].SendMessage( name);
		}
	}

	//---------------------------------------------
	// キー・マウス(ゲーム中)
	//---------------------------------------------
	private void keyMouseAction () {
		// Snapshot taken before input is handled. The comparisons below then send messages or play
		// sounds only when the frame or a hover state really changed.
		bool g		= data.overGuide;
		bool n		= data.overSpeedNormal;
		bool a		= data.overSpeedAccel;
		int x		= data.frame.x;
		int y		= data.frame.y;
		float move	= gFoodBelt.transform.localPosition.x - 1.23f;	// ベルトのずれ

		// move is the belt's current offset, handed to the mouse calls along with the cursor
		// input.
		mMain.mouseAction( move);
		kMain.keyAction();

		//--- 枠の移動
		mMain.mouseMoveFrame( move);
		kMain.keyMoveSelect();
		if ( x != data.frame.x || y != data.frame.y) {
			gWaku.SendMessage( "setWaku");
			audio.PlayOneShot( sound[GameConst.SE_GAME_MOVE]);
		}

		//--- 入れ替え(魔女の間はできない)
		if ( data.scene == GameConst.GAME_TRABLE || data.scene == GameConst.GAME_RETRABLE) {
			bool b	= kMain.keyCancel() || Input.GetMouseButtonDown( 1)
					|| ( Input.GetMouseButtonDown( 0) && !data.overGuide && !data.overSpeedNormal && !data.overSpeedAccel);
			if ( common.dataKeyMouse.key[KeyCtrl.SELECT] == KEY_ON) {
				// SELECT is moved from ON to HOLD here, as KeyAction.isKey would do, so one press
				// plays the sound once.
				common.dataKeyMouse.key[KeyCtrl.SELECT]	= KEY_HOLD;
				b	= true;
			}
			if ( b) {
				audio.PlayOneShot( sound[GameConst.SE_GAME_OPERATION_OVER]);
			}
		} else {
			mMain.mouseShiftFood( sound);
			kMain.keyShiftFood( sound);
		}

		//--- ガイド
		if ( g != data.overGuide) {
			gInfo.SendMessage( "changeGuide", data.overGuide);
		}
		if ( n != data.overSpeedNormal) {
			gInfo.SendMessage( "changeGuideSpeedNormal", data.overSpeedNormal);
		}
		if ( a != data.overSpeedAccel) {
			gInfo.SendMessage( "changeGuideSpeedAccel", data.overSpeedAccel);
		}

		//--- スピード
		if ( mMain.mouseSpeedNormal() || kMain.keySpeedNormal()) {
			data.selectSpeed	= GameConst.GUIDE_SPEED_NORMAL;
			Time.timeScale		= GameConst.TIME_NORMAL;
			gInfo.SendMessage( "setGuideSpeedNormal");
			audio.PlayOneShot( sound[GameConst.SE_GAME_SPEED]);
		} else if ( mMain.mouseSpeedAccel() || kMain.keySpeedAccel()) {
			data.selectSpeed	= GameConst.GUIDE_SPEED_ACCEL;
			Time.timeScale		= GameConst.TIME_SPEED;
			gInfo.SendMessage( "setGuideSpeedAccel");
			audio.PlayOneShot( sound[GameConst.SE_GAME_SPEED]);
		}

		//--- ストップ
		if ( mMain.mouseStop() || kMain.keyOK()) {
			managerScene( GameConst.SCENE_STOP);
		}
	}

	//---------------------------------------------
	// ターン
	//---------------------------------------------
	private void turn () {
		bHalf	= false;

		//--- 片付けた魔女を消す
		if ( data.scene != GameConst.GAME_MAIN) {
			data.trable[data.trableClean]	= 0;
		}

		//--- 前のターンの移動を反映
		gInfo.SendMessage( "sync");
		gRecipe.SendMessage( "sync");
		// This applies the stock and middle rows worked out by the turn before, and clears the
		// per-turn move records that showed them moving.
		for( int s=0; s<GameConst.FOOD_STOCK; s++ ){
			data.stock[s].clear();
			data.stock[s].food	= wStock[s];
			data.stockcook[s].clear();
			data.middle[s].clear();
			data.middle[s].food	= wMiddle[s];
			data.cookmiddle[s].clear();
		}
		for( int y=0; y<GameConst.FOOD_BELT_Y; y++ ){
			data.beltstock[y].clear();
			data.beltcook[y].clear();
			data.lost[y]	= 0;
		}
		data.catmiddle.clear();
		for( int c=0; c<data.card.Length; c++ ){
			data.card[c].clearTurn();
			data.card[c].clearFoodCook();
		}

		//--- 魔女の一番上の行
		int t	= -1;
		// The loop runs from the last row down to 0, so t ends at the lowest filled index. With
		// witches in rows 1 and 3, t is 1, and -1 means no witch.
		for( int y=GameConst.FOOD_TRABLE-1; y>=0; y-- ){
			if ( data.trable[y] != 0) {
				t	= y;
			}
		}

		//--- 時間切れ
		if ( data.time <= 0) {
			// Time is checked before the belt moves, so the turn on which time runs out neither
			// moves nor cooks.
			data.scene	= ( t < 0) ? GameConst.GAME_OVER : GameConst.GAME_OVER_TRABLE;
			managerScene( GameConst.SCENE_OVER);
			return;
		}

		if ( t >= 0) {
			//--- 魔女：ベルトも次の列も止まる、料理しない
			data.scene		= ( data.scene == GameConst.GAME_MAIN) ? GameConst.GAME_TRABLE : GameConst.GAME_RETRABLE;
			data.trableClean	= t;
		} else {
			data.scene		= GameConst.GAME_MAIN;
			moveBelt();
			cook();
		}

		//--- カードの点数とコンボ
		int count			= 0;
		data.scoreplus		= 0;
		for( int c=0; c<data.card.Length; c++ ){
			StatusCard card	= data.card[c];
			if ( card.cook > 0) {
				card.plusCombo();
				card.setTurnPoint();
				card.display	= true;
				count			+= card.cook;
			} else {
				card.combo		= 0;
				card.comboanime	= 0;
			}
			data.scoreplus	+= card.turnPoint;
		}
		data.score			+= data.scoreplus;
		// cookcombo counts turns in a row on which anything was cooked, and cookcount counts
		// dishes over those turns. Both are capped, and a turn without cooking resets both to 0.
		if ( count > 0) {
			data.cookcombo++;
			data.cookcount	+= count;
			if ( data.cookcombo > GameConst.MAX_COOK_COMBO) data.cookcombo = GameConst.MAX_COOK_COMBO;
			if ( data.cookcount > GameConst.MAX_COOK_COMBO_COUNT) data.cookcount = GameConst.MAX_COOK_COMBO_COUNT;
			if ( data.maxcookcombo < data.cookcombo) data.maxcookcombo = data.cookcombo;
		} else {
			data.cookcombo	= 0;
			data.cookcount	= 0;
		}
		// Only cooks of the INDEX_CLEAR_FOOD card count toward the stage's clear goal.
		data.clearcount		+= data.card[GameConst.INDEX_CLEAR_FOOD].cook;
		setFoodStock();

		//--- 表示
		if ( t >= 0) {
			sendParts( "turnTrable");
			gRecipe.SendMessage( "turn");
			if ( data.scene == GameConst.GAME_TRABLE) {
				audio.PlayOneShot( sound[GameConst.SE_GAME_TRABLE]);
			}
		} else {
			// moveMiddle calls setNext, so the next row advances only on belt turns, in step with
			// moveBelt using it.
			bool bCat	= moveMiddle();
			sendParts( "turn");
			gRecipe.SendMessage( "turn");
			if ( bCat) {
				gBlackCat.SendMessage( "turn");
			}
			audio.PlayOneShot( sound[GameConst.SE_GAME_BELT]);
		}
	}

	private void turnHalf () {
		bHalf	= true;
		gFood.SendMessage( "turnHalf");
		gRecipe.SendMessage( "turnHalf");
		gInfo.SendMessage( "turnHalf");
		// The main-dish sound takes priority, and the plain cook sound plays only while a cook
		// combo is running.
		if ( data.card[GameConst.INDEX_CLEAR_FOOD].cook > 0) {
			audio.PlayOneShot( sound[GameConst.SE_GAME_COOK_MAIN]);
		} else if ( data.cookcombo > 0) {
			audio.PlayOneShot( sound[GameConst.SE_GAME_COOK]);
		}
	}

	//--- ベルトを進める：列6が出て、列0に次の列(中継地からの料理)が入る
	private void moveBelt () {
		// For each row, the item in column 6 leaves the belt and the rest shift right. A witch
		// that leaves goes to the trable row and is never offered for cooking.
		for( int y=0; y<GameConst.FOOD_BELT_Y; y++ ){
			judge[GameConst.FOOD_STOCK + y].clear();
			if ( data.belt[6,y] == GameConst.FOOD_WITCH) {
				data.trable[y]	= GameConst.FOOD_WITCH;
			} else {
				judge[GameConst.FOOD_STOCK + y].food	= data.belt[6,y];
			}
			for( int x=6; x>0; x-- ){
				data.belt[x,y]	= data.belt[x-1,y];
			}
			// Column 0 takes the waiting next item, or 0 when that item tumbled.
			data.belt[0,y]	= data.next[y].tumble ? 0 : data.next[y].food;
		}
		for( int j=0; j<GameConst.FOOD_NEXT; j++ ){
			// Dishes that moveMiddle sent last turn land in row after. That row's next item was
			// empty, so no ingredient is overwritten.
			if ( data.middlenext[j].food != 0) {
				data.belt[0,data.middlenext[j].after]	= data.middlenext[j].food;
			}
			data.middlenext[j].clear();
		}

		//--- 枠もベルトと一緒に動く
		if ( data.frame.select) {
			// A selection moves with the belt and is dropped when its column leaves the belt. The
			// frame's x wraps, so it moves from the last column back to 0.
			if ( data.frame.sx == 6) {
				data.frame.clearSelect();
			} else {
				data.frame.sx++;
			}
		}
		data.frame.x	= ( data.frame.x + 1) % GameConst.FOOD_BELT_X;
	}

	//--- 料理：ストック、ベルトから出た食材の順に使う
	private void cook () {
		for( int s=0; s<GameConst.FOOD_STOCK; s++ ){
			judge[s].clear();
			judge[s].food	= data.stock[s].food;
		}

		for( int c=0; c<data.card.Length; c++ ){
			StatusCard card	= data.card[c];
			// Cards are tried in index order, so middle dishes take the shared ingredients before
			// the sweet. A card with id 0 is unused.
			if ( card.id == 0) continue;
			for( int n=0; n<GameConst.MAX_COOK_LOOP && findFood( card.food); n++ ){
				card.cook++;
				for( int f=0; f<6; f++ ){
					card.foodcook[f]	= ( card.food[f] != 0);
				}
				// Items findFood checked become cook, so later loops and cards cannot use them.
				// Each is also recorded in stockcook or beltcook with its place and card for the
				// cooking display.
				for( int i=0; i<GameConst.FOOD_JUDGE; i++ ){
					if ( !judge[i].check) continue;
					judge[i].check	= false;
					judge[i].cook	= true;
					StatusFood sf	= ( i < GameConst.FOOD_STOCK) ? data.stockcook[i] : data.beltcook[i - GameConst.FOOD_STOCK];
					sf.food			= judge[i].food;
					sf.current		= ( i < GameConst.FOOD_STOCK) ? i : i - GameConst.FOOD_STOCK;
					sf.card			= c;
				}
			}
		}

		//--- 残りのストックは左へ詰める、出た食材はその後ろ、入らなければロスト
		int k	= 0;
		// Uncooked stock closes up to the left. For stock A, B, C with B cooked, wStock starts A,
		// C; the unused items that left the belt follow, and the rest become 0.
		for( int s=0; s<GameConst.FOOD_STOCK; s++ ){
			if ( data.stock[s].food != 0 && !judge[s].cook) {
				data.stock[s].current	= s - k;
				data.stock[s].after		= k;
				wStock[k++]				= data.stock[s].food;
			} else {
				data.stock[s].clear();
			}
		}
		for( int y=0; y<GameConst.FOOD_BELT_Y; y++ ){
			StatusFood f	= judge[GameConst.FOOD_STOCK + y];
			if ( f.food == 0 || f.cook) continue;
			if ( k < GameConst.FOOD_STOCK) {
				data.beltstock[y].food		= f.food;
				data.beltstock[y].current	= y;
				data.beltstock[y].after		= k;
				wStock[k++]					= f.food;
			} else {
				// With the stock full, an item that left the belt is recorded as lost in its row.
				data.lost[y]	= f.food;
			}
		}
		for( ; k<GameConst.FOOD_STOCK; k++ ){
			wStock[k]	= 0;
		}
	}

	/// <summary>
	/// Marks (check) a different unused judge item for every ingredient; false when one is missing.
	/// </summary>
	private bool findFood ( int[] food) {
		bool ret	= true;
		for( int i=0; i<GameConst.FOOD_JUDGE; i++ ){
			// check flags from an earlier call are cleared, so only this recipe's picks are
			// marked.
			judge[i].check	= false;
		}
		// Each nonzero ingredient takes the first matching item that is neither cooked nor already
		// checked. A recipe 21, 21 therefore needs two separate 21 items. The search stops at the
		// first ingredient that has no item, and a recipe of all zeros returns true.
		for( int f=0; f<food.Length && ret; f++ ){
			if ( food[f] == 0) continue;
			ret	= false;
			for( int i=0; i<GameConst.FOOD_JUDGE; i++ ){
				if ( !judge[i].cook && !judge[i].check && judge[i].food == food[f]) {
					judge[i].check	= true;
					ret				= true;
					break;
				}
			}
		}
		return ret;
	}

	//--- カードの材料が次のストックにあるか
	private void setFoodStock () {
		// judge is refilled from wStock for each card, so cards do not compete. Each card shows
		// which of its ingredients the coming stock can supply, using each stock item at most
		// once.
		for( int c=0; c<data.card.Length; c++ ){
			for( int s=0; s<GameConst.FOOD_STOCK; s++ ){
				judge[s].clear();
				judge[s].food	= wStock[s];
			}
			for( int f=0; f<6; f++ ){
				data.card[c].foodstock[f]	= false;
				if ( data.card[c].food[f] == 0) continue;
				for( int s=0; s<GameConst.FOOD_STOCK; s++ ){
					if ( !judge[s].check && judge[s].food == data.card[c].food[f]) {
						judge[s].check				= true;
						data.card[c].foodstock[f]	= true;
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Middle row: the first dishes go to the empty slots of the new next row, the rest close up,
	/// then the dishes cooked now and sometimes the black cat. True when the cat comes.
	/// </summary>
	private bool moveMiddle () {
		// The next row is renewed first, so middle dishes fill the empty slots of the new row.
		setNext();

		int j	= 0;
		// Middle dishes pair in order with empty next slots. With next 21, 0, 22, 0 and middle M1,
		// M2, M1 goes to slot 1 and M2 to slot 3; pairing stops at the first empty middle slot.
		for( int y=0; y<GameConst.FOOD_NEXT; y++ ){
			if ( data.next[y].food == 0 && data.middle[j].food != 0) {
				data.middlenext[j].food		= data.middle[j].food;
				data.middlenext[j].current	= j;
				data.middlenext[j].after	= y;
				data.middle[j].clear();
				j++;
			}
		}

		int k	= 0;
		// Dishes that found no empty slot close up to the left in wMiddle.
		for( int s=j; s<GameConst.FOOD_MIDDLE; s++ ){
			if ( data.middle[s].food != 0) {
				data.middle[s].current	= j;
				data.middle[s].after	= k;
				wMiddle[k++]			= data.middle[s].food;
			}
		}

		//--- 作った中間料理(いっぱいなら捨てる)
		for( int c=0; c<GameConst.INDEX_CLEAR_FOOD; c++ ){
			// Cards before INDEX_CLEAR_FOOD are the middle dishes, and each cook adds one copy of
			// the card's id. Copies that do not fit in the middle row are dropped.
			for( int n=0; n<data.card[c].cook && k<GameConst.FOOD_MIDDLE; n++ ){
				data.cookmiddle[k].food	= data.card[c].id;
				wMiddle[k++]			= data.card[c].id;
			}
		}

		//--- 黒猫
		bool bCat	= ( k < GameConst.FOOD_MIDDLE && Random.Range( 0, PERCENT_CAT) == 0);
		if ( bCat) {
			data.catmiddle.food		= GameConst.FOOD_WITCH;
			data.catmiddle.after	= k;
			wMiddle[k++]			= GameConst.FOOD_WITCH;
		}
		for( ; k<GameConst.FOOD_MIDDLE; k++ ){
			wMiddle[k]	= 0;
		}
		return bCat;
	}
}
