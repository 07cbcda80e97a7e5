/*
 * The image shown during a trouble turn. init stores MainDataGame and hides it, turnTrable shows
 * it and plays "game_time_trable", and endTurnTrable hides it again. stop and restart pause the
 * clip and resume it at its saved time, in the same way as the other timer parts.
 */
using UnityEngine;

public class GameTimeTrable : ImageMonoBehaviour {
	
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

	//---------------------------------------------
	// サウンド
	//---------------------------------------------
	public AudioClip		sound;

	void Awake () {
		base.Awake();

		//--- 変数の初期化
		ANIME_NAME	= "game_time_trable";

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
		
		//--- 初期表示を非表示
		renderer.enabled	= false;
	}

	private void turnTrable () {
		renderer.enabled	= true;

		CommonFunction.turnAnime( animation, ANIME_NAME);
		
		animation.Play( ANIME_NAME);
		
		// The sound plays on start only for a repeated trouble turn.
		if ( data.scene == GameConst.GAME_RETRABLE) {
			audio.PlayOneShot( sound);
		}
	}

	private void endTurnTrable () {
		renderer.enabled	= false;
	}

	private void stop () {
		if ( animation.IsPlaying( ANIME_NAME)) {
			bAnime	= true;
			sTime	= animation[ANIME_NAME].time;
			animation.Stop( ANIME_NAME);
		}
	}
	
	private void restart () {
		// bAnime gates the resume, so a restart without a stop during playback does nothing.
		if ( bAnime) {
			bAnime	= false;
			animation[ANIME_NAME].time	= sTime;
			animation.Play( ANIME_NAME);
		}
	}

	/// <summary>
	/// Changes the frame and plays the sound clip together, through this object's audio component.
	/// </summary>
	private void setImageOnSound ( int i) {
		setImage( i);
		audio.PlayOneShot( sound);
	}
}
