/*
 * One frame cell that plays three clips, "game_waku_turn", "game_waku_in" and "game_waku_out",
 * picked by the ANIME_WAKU_* indices. Each clip has its own pause slot in bAnime and sTime, so
 * stop and restart, stopIn and restartIn, and stopOut and restartOut each act on their own clip
 * without disturbing the others. The trouble variants set the color instead of playing a clip.
 */
using UnityEngine;

public class GameWakuData : ImageMonoBehaviour {

	//---------------------------------------------
	// 定数
	//---------------------------------------------
	private const int ANIME_WAKU_TURN	= 0;
	private const int ANIME_WAKU_IN		= 1;
	private const int ANIME_WAKU_OUT	= 2;
	
	//---------------------------------------------
	// アニメーション
	//---------------------------------------------
	private string[]		ANIME_NAME;
	private bool[]			bAnime;
	private float[]			sTime;
	
	//---------------------------------------------
	// 色
	//---------------------------------------------
	private Color			colorOn;
	private Color			colorOff;

	void Awake () {
		base.Awake();
		
		//--- 変数の初期化
		ANIME_NAME	= new string[]
					{
						"game_waku_turn",
						"game_waku_in",
						"game_waku_out"
					};
		
		//--- フラグの初期化
		bAnime		= new bool[ANIME_NAME.Length];
		sTime		= new float[ANIME_NAME.Length];
		
		for( int i=0; i<ANIME_NAME.Length; i++ ) {
			bAnime[i]	= false;
			sTime[i]	= 0;
		}
		
		//--- 色の初期化
		colorOn		= new Color( 1.0f, 1.0f, 1.0f, 1.0f);
		// Both colors are white, so only alpha differs. At 1 the sprite draws at full strength; at
		// 0 it is invisible even though its renderer stays enabled.
		colorOff	= new Color( 1.0f, 1.0f, 1.0f, 0f);
	}

	void Start () {
	}
	
	void Update () {
	}

//-----------------------------------------------------------------------------
// Private
//-----------------------------------------------------------------------------
	private void turn () {
		CommonFunction.turnAnime( animation, ANIME_NAME[ANIME_WAKU_TURN]);
	}
	
	private void turnIn () {
		CommonFunction.turnAnime( animation, ANIME_NAME[ANIME_WAKU_IN]);
	}
	
	private void turnOut () {
		CommonFunction.turnAnime( animation, ANIME_NAME[ANIME_WAKU_OUT]);
	}
	
	/// <summary>
	/// Zeroes alpha, so this frame draws nothing even when GameWaku has enabled its renderer.
	/// </summary>
	private void turnInTrable () {
		sr.color	= colorOff;
	}

	private void turnOutTrable () {
		sr.color	= colorOn;
	}
	
	private void stop () {
		// Records the clip position only while the clip is playing, so a pause while idle leaves
		// the restart flag false.
		if ( animation.IsPlaying( ANIME_NAME[ANIME_WAKU_TURN])) {
			bAnime[ANIME_WAKU_TURN]	= true;
			sTime[ANIME_WAKU_TURN]	= animation[ANIME_NAME[ANIME_WAKU_TURN]].time;
			animation.Stop( ANIME_NAME[ANIME_WAKU_TURN]);
		}
	}
	
	private void stopIn () {
		if ( animation.IsPlaying( ANIME_NAME[ANIME_WAKU_IN])) {
			bAnime[ANIME_WAKU_IN]	= true;
			sTime[ANIME_WAKU_IN]	= animation[ANIME_NAME[ANIME_WAKU_IN]].time;
			animation.Stop( ANIME_NAME[ANIME_WAKU_IN]);
		}
	}
	
	private void stopOut () {
		if ( animation.IsPlaying( ANIME_NAME[ANIME_WAKU_OUT])) {
			bAnime[ANIME_WAKU_OUT]	= true;
			sTime[ANIME_WAKU_OUT]	= animation[ANIME_NAME[ANIME_WAKU_OUT]].time;
			animation.Stop( ANIME_NAME[ANIME_WAKU_OUT]);
		}
	}
	
	private void restart () {
		if ( bAnime[ANIME_WAKU_TURN]) {
			bAnime[ANIME_WAKU_TURN]		= false;
			animation[ANIME_NAME[ANIME_WAKU_TURN]].time		= sTime[ANIME_WAKU_TURN];
			animation.Play( ANIME_NAME[ANIME_WAKU_TURN]);
		}
	}
	
	private void restartIn () {
		if ( bAnime[ANIME_WAKU_IN]) {
			bAnime[ANIME_WAKU_IN]		= false;
			animation[ANIME_NAME[ANIME_WAKU_IN]].time	= sTime[ANIME_WAKU_IN];
			animation.Play( ANIME_NAME[ANIME_WAKU_IN]);
		}
	}
	
	private void restartOut () {
		if ( bAnime[ANIME_WAKU_OUT]) {
			bAnime[ANIME_WAKU_OUT]		= false;
			animation[ANIME_NAME[ANIME_WAKU_OUT]].time	= sTime[ANIME_WAKU_OUT];
			animation.Play( ANIME_NAME[ANIME_WAKU_OUT]);
		}
	}
}
