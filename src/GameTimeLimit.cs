/*
 * Shows the remaining time as four digit objects built from preTimeLimit, and drives a "game_time"
 * clip on this object. init stores the shared MainDataGame and draws data.time. countTime moves
 * one unit from time to timeelapse and redraws. stop saves the playback time and halts the clip,
 * and restart resumes it from that saved time.
 */
using UnityEngine;

public class GameTimeLimit : MonoBehaviour {
	
	//---------------------------------------------
	// 定数
	//---------------------------------------------
	private const int TIME_COLON		= 10;
	private const int ITEM_TIME_LIMIT	= 4;

	//---------------------------------------------
	// インスペクタ
	//---------------------------------------------
	private Vector3[]		POSITION_TIME_LIMIT;
	public GameObject		preTimeLimit;

	//---------------------------------------------
	// オブジェクト
	//---------------------------------------------
	private GameObject[]	gTimeLimit;

	//---------------------------------------------
	// データ
	//---------------------------------------------
	private MainDataGame	data;

	//---------------------------------------------
	// アニメーション
	//---------------------------------------------
	private string			ANIME_NAME;

	//---------------------------------------------
	// フラグ
	//---------------------------------------------
	private bool			bAnime;
	
	//---------------------------------------------
	// メンバ変数
	//---------------------------------------------
	private float			sTime;

	void Awake () {
		//--- オブジェクトの作成
		
		POSITION_TIME_LIMIT	= new Vector3[]
							{
								new Vector3( 0.00f, 0f, 0f),
								new Vector3( 0.24f, 0f, 0f),
								new Vector3( 0.48f, 0f, 0f),
								new Vector3( 0.76f, 0f, 0f)
							};
		
		gTimeLimit			= new GameObject[ITEM_TIME_LIMIT];

		for( int i=0; i<ITEM_TIME_LIMIT; i++ ){
			gTimeLimit[i]					= GameObject.Instantiate( preTimeLimit)	as GameObject;
			gTimeLimit[i].transform.parent	= this.transform;
			// Slot 0 holds the minutes, slot 1 the colon, and slots 2 and 3 the tens and ones of
			// the seconds.
			gTimeLimit[i].transform.localPosition = POSITION_TIME_LIMIT[i];
		}

		//--- 変数の初期化
		ANIME_NAME	= "game_time";

		//--- フラグの初期化
		bAnime		= false;

		//--- メンバ変数
		sTime		= 0;
	}

	void Start () {
	}
	
	void Update () {
	}
	
//-----------------------------------------------------------------------------
// Private
//-----------------------------------------------------------------------------
	private void init ( MainDataGame d) {
		//--- データを取得
		data		= d;
		
		// Draws from data.time, which is why data must be stored first.
		setTimeLimit( data.time);
	}

	private void turn () {
		CommonFunction.turnAnime( animation, ANIME_NAME);
	}

	private void stop () {
		if ( animation.IsPlaying( ANIME_NAME)) {
			bAnime	= true;
			// bAnime is set only when the clip was playing, so restart resumes only a clip that
			// stop actually interrupted.
			sTime	= animation[ANIME_NAME].time;
			animation.Stop( ANIME_NAME);
		}
	}

	private void restart () {
		if ( bAnime) {
			bAnime	= false;
			animation[ANIME_NAME].time	= sTime;
			animation.Play( ANIME_NAME);
		}
	}

	private void countTime () {
		data.time--;
		data.timeelapse++;

		setTimeLimit( data.time);
	}

	private void setTimeLimit ( int s) {
		int			m = 0;
		int			s1 = TIME_COLON;
		int			s2 = 0;
		int			s3 = 0;
		int			s4 = 0;

		//--- 画像を取得
		m		= data.time / 60;
		// Example: data.time 125 gives m 2, s4 5, s2 0, s3 5, and the colon image 10.
		s4		= data.time - m * 60;
		s2		= s4 / 10;		
		s3		= s4 % 10;

		//--- 緊急時対応
		if ( data.time <= GameConst.TIME_DANGER) {
			// Each image set holds ten digits plus the colon at index 10, so adding 11 or 22 moves
			// every slot into the second or third set. TIME_DANGER is tested first, so it wins
			// when both thresholds are met.
			m	+= 22;
			s1	+= 22;
			s2	+= 22;
			s3	+= 22;
		} else if ( data.time <= GameConst.TIME_ATTENTION) {
			m	+= 11;
			s1	+= 11;
			s2	+= 11;
			s3	+= 11;
		}

		//--- 表示を更新
		gTimeLimit[0].SendMessage( "setImage", m);
		gTimeLimit[1].SendMessage( "setImage", s1);
		gTimeLimit[2].SendMessage( "setImage", s2);
		gTimeLimit[3].SendMessage( "setImage", s3);
	}

}
