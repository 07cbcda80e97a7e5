/*
 * Draws selection frames over a grid of FOOD_BELT_X columns by FOOD_BELT_Y rows, plus one extra
 * column of gWakuIn frames. Each cell has four overlapping objects from preWakuData: a plain pair
 * and a selected pair, each with a base frame and an "On" frame drawn above it. setWaku reads the
 * cursor in data.frame and enables renderers, while clearWaku disables them all. turn, turnTrable,
 * stop and restart send animation messages out to the cells. init must run first, because setWaku
 * reads data.
 */
using UnityEngine;

public class GameWaku : MonoBehaviour {

	//---------------------------------------------
	// イメージ
	//---------------------------------------------
	private const int IMAGE_BLUE		= 0;
	private const int IMAGE_BLUE_ON		= 1;
	private const int IMAGE_YELLOW		= 2;
	private const int IMAGE_YELLOW_ON	= 3;
	
	/// <summary>
	/// Sorting orders one apart keep every "On" frame drawn above its base frame in the same cell.
	/// </summary>
	private const int ORDER_NORMAL		= 610;
	private const int ORDER_ON			= 611;

	//---------------------------------------------
	// データ
	//---------------------------------------------
	private MainDataGame	data;

	//---------------------------------------------
	// インスペクタ
	//---------------------------------------------
	private Vector3[,]		POSITION_WAKU;
	private Vector3[]		POSITION_WAKU_IN;

	private Vector3			POSITION_INIT;
	public GameObject		preWakuData;
	
	//---------------------------------------------
	// オブジェクト
	//---------------------------------------------
	private GameObject[,]	gWakuData;
	private GameObject[,]	gWakuDataOn;
	private GameObject[,]	gWakuSelect;
	private GameObject[,]	gWakuSelectOn;
	private GameObject[]	gWakuIn;
	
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

	/// <summary>
	/// In POSITION_WAKU the first index is the column (0 to 6) and the second is the row (0 to 4).
	/// Each column shifts 0.64 right, and each row shifts 0.18 left and 0.34 down, giving a slanted
	/// grid. FOOD_BELT_X and FOOD_BELT_Y must not exceed 7 and 5, or the loops below overrun this
	/// table.
	/// </summary>
	void Awake () {
		//--- オブジェクトの作成

		POSITION_WAKU		= new Vector3[,]
							{
								{
									new Vector3( 0.00f		,  0.00f	, 0),
									new Vector3( -0.18f		, -0.34f	, 0),
									new Vector3( -0.36f		, -0.68f	, 0),
									new Vector3( -0.54f		, -1.02f	, 0),
									new Vector3( -0.72f		, -1.36f	, 0)
								},
								{
									new Vector3( 0.64f		,  0.00f	, 0),
									new Vector3( 0.46f		, -0.34f	, 0),
									new Vector3( 0.28f		, -0.68f	, 0),
									new Vector3( 0.10f		, -1.02f	, 0),
									new Vector3( -0.08f		, -1.36f	, 0)
								},
								{
									new Vector3( 1.28f		,  0.00f	, 0),
									new Vector3( 1.10f		, -0.34f	, 0),
									new Vector3( 0.92f		, -0.68f	, 0),
									new Vector3( 0.74f		, -1.02f	, 0),
									new Vector3( 0.56f		, -1.36f	, 0)
								},
								{
									new Vector3( 1.92f		,  0.00f	, 0),
									new Vector3( 1.74f		, -0.34f	, 0),
									new Vector3( 1.56f		, -0.68f	, 0),
									new Vector3( 1.38f		, -1.02f	, 0),
									new Vector3( 1.20f		, -1.36f	, 0)
								},
								{
									new Vector3( 2.56f		,  0.00f	, 0),
									new Vector3( 2.38f		, -0.34f	, 0),
									new Vector3( 2.20f		, -0.68f	, 0),
									new Vector3( 2.02f		, -1.02f	, 0),
									new Vector3( 1.84f		, -1.36f	, 0)
								},
								{
									new Vector3( 3.20f		,  0.00f	, 0),
									new Vector3( 3.02f		, -0.34f	, 0),
									new Vector3( 2.84f		, -0.68f	, 0),
									new Vector3( 2.66f		, -1.02f	, 0),
									new Vector3( 2.48f		, -1.36f	, 0)
								},
								{
									new Vector3( 3.84f		,  0.00f	, 0),
									new Vector3( 3.66f		, -0.34f	, 0),
									new Vector3( 3.48f		, -0.68f	, 0),
									new Vector3( 3.30f		, -1.02f	, 0),
									new Vector3( 3.12f		, -1.36f	, 0)
								}
							};
		
		// One more slanted column, placed 0.64 left of column 0 with the same per-row offsets,
		// with one entry per row.
		POSITION_WAKU_IN	= new Vector3[]
							{
								new Vector3( -0.64f	, 0f		, 0f),
								new Vector3( -0.82f	, -0.34f	, 0f),
								new Vector3( -1.00f	, -0.68f	, 0f),
								new Vector3( -1.18f	, -1.02f	, 0f),
								new Vector3( -1.36f	, -1.36f	, 0f)
							};
	
		
		//--- 初期値が0のため、このままだと0(0,0)のところに出てしまうので、移動させておく
		POSITION_INIT		= new Vector3( 1.15f , -3.51f, 0);

		// The four arrays are filled in step, so gWakuData[x,y] and its three partners occupy the
		// same spot.
		gWakuData		= new GameObject[GameConst.FOOD_BELT_X,GameConst.FOOD_BELT_Y];
		gWakuDataOn		= new GameObject[GameConst.FOOD_BELT_X,GameConst.FOOD_BELT_Y];
		gWakuSelect		= new GameObject[GameConst.FOOD_BELT_X,GameConst.FOOD_BELT_Y];
		gWakuSelectOn	= new GameObject[GameConst.FOOD_BELT_X,GameConst.FOOD_BELT_Y];

		for( int i=0; i<GameConst.FOOD_BELT_X; i++ ){
			for( int j=0; j<GameConst.FOOD_BELT_Y; j++ ){
				gWakuData[i,j]					= GameObject.Instantiate( preWakuData)	as GameObject;
				gWakuData[i,j].transform.parent	= this.transform;
				gWakuData[i,j].transform.localPosition = POSITION_WAKU[i,j];
				gWakuData[i,j].renderer.sortingOrder	= ORDER_NORMAL;

				gWakuDataOn[i,j]				= GameObject.Instantiate( preWakuData)	as GameObject;
				gWakuDataOn[i,j].transform.parent = this.transform;
				gWakuDataOn[i,j].transform.localPosition = POSITION_WAKU[i,j];
				gWakuDataOn[i,j].renderer.sortingOrder	= ORDER_ON;

				gWakuSelect[i,j]				= GameObject.Instantiate( preWakuData)	as GameObject;
				gWakuSelect[i,j].transform.parent = this.transform;
				gWakuSelect[i,j].transform.localPosition = POSITION_WAKU[i,j];
				gWakuSelect[i,j].renderer.sortingOrder	= ORDER_NORMAL;

				gWakuSelectOn[i,j]				= GameObject.Instantiate( preWakuData)	as GameObject;
				gWakuSelectOn[i,j].transform.parent = this.transform;
				gWakuSelectOn[i,j].transform.localPosition = POSITION_WAKU[i,j];
				gWakuSelectOn[i,j].renderer.sortingOrder	= ORDER_ON;
			}
		}
		
		// gWakuIn has one frame per row and uses only the base sorting order.
		gWakuIn			= new GameObject[GameConst.FOOD_BELT_Y];
		
		for( int i=0; i<GameConst.FOOD_BELT_Y; i++ ){
			gWakuIn[i]					= GameObject.Instantiate( preWakuData)	as GameObject;
			gWakuIn[i].transform.parent	= this.transform;
			gWakuIn[i].transform.localPosition = POSITION_WAKU_IN[i];
			gWakuIn[i].renderer.sortingOrder	= ORDER_NORMAL;
		}

		//--- 変数の初期化
		ANIME_NAME	= "game_waku";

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
		
		//--- イメージを設定
		for( int i=0; i<GameConst.FOOD_BELT_X; i++ ){
			// Sets each layer's fixed image once: IMAGE_BLUE variants for the plain pair and
			// IMAGE_YELLOW variants for the selected pair. It then hides everything, so no frame
			// shows until setWaku runs.
			for( int j=0; j<GameConst.FOOD_BELT_Y; j++ ){
				gWakuData[i,j].SendMessage( "setImage", IMAGE_BLUE);
				gWakuDataOn[i,j].SendMessage( "setImage", IMAGE_BLUE_ON);
				gWakuSelect[i,j].SendMessage( "setImage", IMAGE_YELLOW);
				gWakuSelectOn[i,j].SendMessage( "setImage", IMAGE_YELLOW_ON);
			}
		}

		for( int i=0; i<GameConst.FOOD_BELT_Y; i++ ){
			gWakuIn[i].SendMessage( "setImage", IMAGE_BLUE);
		}
		
		//--- 表示を削除
		clearWaku();
	}

	/// <summary>
	/// Redraws from data.frame, then starts "game_waku" on this object and per-cell clips. Every On
	/// frame gets turn, only the base frames of column 6 get turnOut, and every gWakuIn frame gets
	/// turnIn. Hidden cells run their clips unseen.
	/// </summary>
	private void turn () {
		//--- 枠を設定
		setWaku();

		//--- 枠をアニメーション
		CommonFunction.turnAnime( animation, ANIME_NAME);
		
		for( int i=0; i<GameConst.FOOD_BELT_X; i++ ){
			for( int j=0; j<GameConst.FOOD_BELT_Y; j++ ){
				gWakuDataOn[i,j].SendMessage( "turn");
				gWakuSelectOn[i,j].SendMessage( "turn");
				// Column 6 is the last column; x runs 0 to 6 in KeyGameMain.moveSelect.
				if ( i == 6) {
					gWakuData[i,j].SendMessage( "turnOut");
					gWakuSelect[i,j].SendMessage( "turnOut");
				}
			}
		}

		for( int i=0; i<GameConst.FOOD_BELT_Y; i++ ){
			gWakuIn[i].SendMessage( "turnIn");
		}
	}

	/// <summary>
	/// Unlike turn, this moves the whole object to POSITION_INIT and starts no clip of its own.
	/// Column 6 base frames are made opaque and gWakuIn frames transparent through colors, instead
	/// of through the out and in clips.
	/// </summary>
	private void turnTrable () {
		//--- 枠を設定
		setWaku();

		//--- オブジェクトの位置をずらす
		transform.localPosition		= POSITION_INIT;

		for( int i=0; i<GameConst.FOOD_BELT_X; i++ ){
			for( int j=0; j<GameConst.FOOD_BELT_Y; j++ ){
				gWakuDataOn[i,j].SendMessage( "turn");
				gWakuSelectOn[i,j].SendMessage( "turn");
			}
		}

		for( int i=0; i<GameConst.FOOD_BELT_Y; i++ ){
			gWakuData[6,i].SendMessage( "turnOutTrable");
			gWakuSelect[6,i].SendMessage( "turnOutTrable");
		}

		for( int i=0; i<GameConst.FOOD_BELT_Y; i++ ){
			gWakuIn[i].SendMessage( "turnInTrable");
		}
	}

	/// <summary>
	/// Saves and halts this object's clip, then sends stop, stopOut and stopIn to the same groups
	/// that turn addressed, so each cell pauses its own clip.
	/// </summary>
	private void stop () {
		if ( animation.IsPlaying( ANIME_NAME)) {
			bAnime	= true;
			sTime	= animation[ANIME_NAME].time;
			animation.Stop( ANIME_NAME);
		}

		for( int i=0; i<GameConst.FOOD_BELT_X; i++ ){
			for( int j=0; j<GameConst.FOOD_BELT_Y; j++ ){
				gWakuDataOn[i,j].SendMessage( "stop");
				gWakuSelectOn[i,j].SendMessage( "stop");

				if ( i == 6) {
					gWakuData[i,j].SendMessage( "stopOut");
					gWakuSelect[i,j].SendMessage( "stopOut");
				}
			}
		}

		for( int i=0; i<GameConst.FOOD_BELT_Y; i++ ){
			gWakuIn[i].SendMessage( "stopIn");
		}
	}

	/// <summary>
	/// Mirrors stop group by group. A cell whose clip was not running at stop time ignores the
	/// message, because its own flag stays false.
	/// </summary>
	private void restart () {
		if ( bAnime) {
			bAnime	= false;
			animation[ANIME_NAME].time	= sTime;
			animation.Play( ANIME_NAME);
		}

		for( int i=0; i<GameConst.FOOD_BELT_X; i++ ){
			for( int j=0; j<GameConst.FOOD_BELT_Y; j++ ){
				gWakuDataOn[i,j].SendMessage( "restart");
				gWakuSelectOn[i,j].SendMessage( "restart");
				
				if ( i == 6) {
					gWakuData[i,j].SendMessage( "restartOut");
					gWakuSelect[i,j].SendMessage( "restartOut");
				}
			}
		}

		for( int i=0; i<GameConst.FOOD_BELT_Y; i++ ){
			gWakuIn[i].SendMessage( "restartIn");
		}
	}

	/// <summary>
	/// Hides every frame, the same as the final step of init.
	/// </summary>
	private void over () {
		clearWaku();
	}

	/// <summary>
	/// Starts from a cleared board so the previous cursor disappears. With frame.extend, whole
	/// columns light up: the selected column sx, and column x too if it differs. Without it, single
	/// cells light up: (sx,sy), and (x,y) too if it differs. When select is false, only the x
	/// column or cell shows. Example: with extend false, select true and both positions at (3,1),
	/// only the selected pair at (3,1) shows.
	/// </summary>
	private void setWaku () {
		//--- 表示をクリア
		clearWaku();

		//--- 枠を表示
		if ( data.frame.extend) {
			//--- 縦長
			if ( data.frame.select) {
				//--- 縦長で、選択
				for( int i=0; i<GameConst.FOOD_BELT_Y; i++ ){
					gWakuSelect[data.frame.sx,i].renderer.enabled	= true;
					gWakuSelectOn[data.frame.sx,i].renderer.enabled	= true;
				}
				
				// When the cursor sits on the selected column, only the selected pair shows there,
				// so the two pairs never overlap.
				if ( data.frame.x != data.frame.sx) {
					//--- 縦長と選択の場所が違う場合は、縦長枠も表示する
					for( int i=0; i<GameConst.FOOD_BELT_Y; i++ ){
						gWakuData[data.frame.x,i].renderer.enabled		= true;
						gWakuDataOn[data.frame.x,i].renderer.enabled	= true;
					}
				}
			} else {
				//--- 縦長で、非選択
				for( int i=0; i<GameConst.FOOD_BELT_Y; i++ ){
					gWakuData[data.frame.x,i].renderer.enabled		= true;
					gWakuDataOn[data.frame.x,i].renderer.enabled	= true;
				}
			}

			// In column mode every gWakuIn row shows when the cursor column is 6; in cell mode
			// only row y does.
			if ( data.frame.x == 6) {
				//--- シャベル枠を表示
				for( int i=0; i<GameConst.FOOD_BELT_Y; i++ ){
					gWakuIn[i].renderer.enabled		= true;
				}
			}
		} else {
			//--- 横長
			if ( data.frame.select) {
				//--- 横長で、選択
				gWakuSelect[data.frame.sx,data.frame.sy].renderer.enabled	= true;
				gWakuSelectOn[data.frame.sx,data.frame.sy].renderer.enabled	= true;
				
				if ( data.frame.x != data.frame.sx || data.frame.y != data.frame.sy) {
					//--- 横長と選択の場所が違う場合は、横長枠も表示する
					gWakuData[data.frame.x,data.frame.y].renderer.enabled	= true;
					gWakuDataOn[data.frame.x,data.frame.y].renderer.enabled	= true;
				}
			} else {
				//--- 横長で、非選択
				gWakuData[data.frame.x,data.frame.y].renderer.enabled	= true;
				gWakuDataOn[data.frame.x,data.frame.y].renderer.enabled	= true;
			}

			if ( data.frame.x == 6) {
				//--- シャベル枠を表示
				gWakuIn[data.frame.y].renderer.enabled		= true;
			}
		}
	}

	/// <summary>
	/// Only renderers are disabled; the objects stay active and keep receiving messages.
	/// </summary>
	private void clearWaku () {
		//--- 全体枠の削除
		for( int i=0; i<GameConst.FOOD_BELT_X; i++ ){
			for( int j=0; j<GameConst.FOOD_BELT_Y; j++ ){
				gWakuData[i,j].renderer.enabled		= false;
				gWakuDataOn[i,j].renderer.enabled	= false;
				gWakuSelect[i,j].renderer.enabled	= false;
				gWakuSelectOn[i,j].renderer.enabled	= false;
			}
		}

		//--- シャベル枠の表示をクリア
		for( int i=0; i<GameConst.FOOD_BELT_Y; i++ ){
			gWakuIn[i].renderer.enabled		= false;
		}
	}
}
