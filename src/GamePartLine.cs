/*
 * Builds a time-limit bar from two prefabs, 16 normal segments and 3 limit segments, placed as
 * children at fixed local x offsets, and drives their animations through the messages turn,
 * turnTrable, stop, restart and over. turn starts each segment's own clip, where segment i always
 * uses clip name i, and shows the segments; turnTrable and over move segments back to their home
 * positions and reset which ones are visible. stop records, per segment, whether its clip was
 * playing and at what time, then stops it; restart replays only those recorded clips from the
 * saved time, so nothing resumes unless stop ran first. Index i in the position, object, clip
 * name, flag and time arrays always refers to the same segment.
 */
using UnityEngine;

/////////////////////////////
//  制限時間クラス
//
//  制限時間バーのアニメーション
/////////////////////////////
public class GamePartLine : MonoBehaviour {

	//定数
	private const int ITEM_LINE_NORMAL = 16;
	/// <summary>
	/// Both counts must match the lengths of the position and clip-name arrays built in Awake,
	/// because the loops index those arrays with these constants.
	/// </summary>
	private const int ITEM_LINE_LIMIT = 3;
	
	//表示位置
	private Vector3[] POSITION_LINE_NORMAL;
	/// <summary>
	/// The three limit segments sit at x 0.3, 4.14 and 4.78, the same offsets as normal segments 1,
	/// 13 and 15.
	/// </summary>
	private Vector3[] POSITION_LINE_LIMIT;
	
	//プレハブ
	public GameObject preLineNormal;
	/// <summary>
	/// Both prefabs need a renderer and an animation component, since every segment is later
	/// reached through .renderer and .animation.
	/// </summary>
	public GameObject preLineLimit;
	
	//子クラス
	private GameObject[] gLineNormal;
	private GameObject[] gLineLimit;
	
	//アニメのID
	private string[] ANIME_NAME_NORMAL;
	private string[] ANIME_NAME_LIMIT;
	
	//アニメの状態
	private bool[] bAnimeNormal;
	/// <summary>
	/// A flag is set by stop only for a clip that was playing and is cleared by restart; the
	/// matching time array holds that clip's playback time at stop.
	/// </summary>
	private bool[] bAnimeLimit;
	private float[] sTimeNormal;
	private float[] sTimeLimit;
	
	
	//******************************
	//  awakeメソッド
	//
	//  初期化処理
	//******************************
	private void Awake() {
		//表示位置
		POSITION_LINE_NORMAL = new Vector3[] {		//16個
			new Vector3(-0.02f, 0f, 0f), new Vector3(0.3f, 0f, 0f), new Vector3(0.62f, 0f, 0f), new Vector3(0.94f, 0f, 0f), new Vector3(1.26f, 0f, 0f), new Vector3(1.58f, 0f, 0f), new Vector3(1.9f, 0f, 0f), new Vector3(2.22f, 0f, 0f), new Vector3(2.54f, 0f, 0f), new Vector3(2.86f, 0f, 0f), new Vector3(3.18f, 0f, 0f), new Vector3(3.5f, 0f, 0f), new Vector3(3.82f, 0f, 0f), new Vector3(4.14f, 0f, 0f), new Vector3(4.46f, 0f, 0f), new Vector3(4.78f, 0f, 0f)
		};
		POSITION_LINE_LIMIT = new Vector3[] {		//3個
			new Vector3(0.3f, 0f, 0f), new Vector3(4.14f, 0f, 0f), new Vector3(4.78f, 0f, 0f)
		};
		
		//プレハブ生成
		gLineNormal = new GameObject[ITEM_LINE_NORMAL];
		// Normal segments are 0.32 apart from x -0.02, so segment 2 lands at 0.62 and segment 15
		// at 4.78.
		for(int i=0;i<ITEM_LINE_NORMAL;i++) {
			gLineNormal[i] = Instantiate(preLineNormal) as GameObject;
			// The parent is assigned before localPosition so the offset is measured from this bar
			// rather than taken as a world position and then kept.
			gLineNormal[i].transform.parent = transform;
			gLineNormal[i].transform.localPosition = POSITION_LINE_NORMAL[i];
		}
		gLineLimit = new GameObject[ITEM_LINE_LIMIT];
		for(int i=0;i<ITEM_LINE_LIMIT;i++) {
			gLineLimit[i] = Instantiate(preLineLimit) as GameObject;
			gLineLimit[i].transform.parent = transform;
			gLineLimit[i].transform.localPosition = POSITION_LINE_LIMIT[i];
		}
		
		//アニメーション名
		ANIME_NAME_NORMAL = new string[] {
			"game_line_normal1", "game_line_normal2", "game_line_normal3", "game_line_normal4", "game_line_normal5", "game_line_normal6", "game_line_normal7", "game_line_normal8", "game_line_normal9", "game_line_normal10", "game_line_normal11", "game_line_normal12", "game_line_normal13", "game_line_normal14", "game_line_normal15", "game_line_normal16"
		};
		// Clip names pair with segments by index: turn plays ANIME_NAME_LIMIT[i] on gLineLimit[i].
		ANIME_NAME_LIMIT = new string[] {
			"game_line_limit1", "game_line_limit2", "game_line_limit3"
		};
		
		//アニメーション固有にする
		bAnimeNormal = new bool[ANIME_NAME_NORMAL.Length];
		sTimeNormal = new float[ANIME_NAME_NORMAL.Length];
		for(int i=0;i<ANIME_NAME_NORMAL.Length;i++) {
			bAnimeNormal[i] = false;
			sTimeNormal[i] = 0f;
		}
		
		//アニメーション固有にする
		bAnimeLimit = new bool[ANIME_NAME_LIMIT.Length];
		sTimeLimit = new float[ANIME_NAME_LIMIT.Length];
		for(int i=0;i<ANIME_NAME_LIMIT.Length;i++) {
			bAnimeLimit[i] = false;
			sTimeLimit[i] = 0f;
		}
	}
	
	
	//******************************
	//  startメソッド
	//
	//  初期表示設定
	//******************************
	private void Start() {
		//0個は消しとく
		gLineNormal[0].renderer.enabled = false;
		gLineNormal[1].renderer.enabled = false;
		gLineLimit[0].renderer.enabled = false;
		gLineLimit[1].renderer.enabled = false;
		gLineLimit[2].renderer.enabled = true;
	}
	
	
	// Update is called once per frame
	private void Update() {
		
	}
	
	
	//******************************
	//  turnメソッド
	//
	//  タイムリミット開始
	//******************************
	private void turn() {
		//アニメ開始
		for(int i=0;i<ITEM_LINE_NORMAL;i++) {
			// Each segment's animation component and its own clip name are handed to
			// CommonFunction.turnAnime.
			CommonFunction.turnAnime(gLineNormal[i].animation, ANIME_NAME_NORMAL[i]);
		}
		for(int i=0;i<ITEM_LINE_LIMIT;i++) {
			CommonFunction.turnAnime(gLineLimit[i].animation, ANIME_NAME_LIMIT[i]);
		}
		
		//表示
		gLineNormal[0].renderer.enabled = false;
		gLineNormal[1].renderer.enabled = false;
		for(int i=2;i<ITEM_LINE_NORMAL;i++) {
			gLineNormal[i].renderer.enabled = true;
		}
		for(int i=0;i<ITEM_LINE_LIMIT;i++) {
			gLineLimit[i].renderer.enabled = true;
		}
	}
	
	
	//******************************
	//  turnTrableメソッド
	//
	//  レシピ表示開始
	//******************************
	private void turnTrable() {
		//アニメが終わるので、位置を戻す
		for(int i=0;i<ITEM_LINE_NORMAL;i++) {
			// Segments are written back to the Awake layout so every later turn starts from the
			// same positions.
			gLineNormal[i].transform.localPosition = POSITION_LINE_NORMAL[i];
		}
		for(int i=0;i<ITEM_LINE_LIMIT;i++) {
			gLineLimit[i].transform.localPosition = POSITION_LINE_LIMIT[i];
		}
		
		//表示
		gLineNormal[0].renderer.enabled = false;
		gLineNormal[1].renderer.enabled = false;
		gLineLimit[0].renderer.enabled = false;
		gLineLimit[1].renderer.enabled = false;
		gLineLimit[2].renderer.enabled = true;
	}
	
	
	//******************************
	//  stopメソッド
	//
	//  ウインドウで隠れたときに呼び出す
	//******************************
	private void stop() {
		//アニメ停止
		for(int i=0;i<ITEM_LINE_NORMAL;i++) {
			// Only clips that are playing are recorded, so restart will not replay clips that had
			// already finished.
			if(gLineNormal[i].animation.IsPlaying(ANIME_NAME_NORMAL[i])) {
				bAnimeNormal[i] = true;
				// The time is read before Stop because stopping a legacy animation rewinds it to
				// the start.
				sTimeNormal[i] = gLineNormal[i].animation[ANIME_NAME_NORMAL[i]].time;
				gLineNormal[i].animation.Stop(ANIME_NAME_NORMAL[i]);
			}
		}
		for(int i=0;i<ITEM_LINE_LIMIT;i++) {
			if(gLineLimit[i].animation.IsPlaying(ANIME_NAME_LIMIT[i])) {
				bAnimeLimit[i] = true;
				// Same capture-then-stop order as the normal segments, so the saved time is not
				// the rewound one.
				sTimeLimit[i] = gLineLimit[i].animation[ANIME_NAME_LIMIT[i]].time;
				gLineLimit[i].animation.Stop(ANIME_NAME_LIMIT[i]);
			}
		}
	}
	
	
	//******************************
	//  restartメソッド
	//
	//  ウインドウが消えたら呼び出す
	//******************************
	private void restart() {
		//アニメ再開
		for(int i=0;i<ITEM_LINE_NORMAL;i++) {
			// The flag is cleared first, so a second restart without another stop replays nothing.
			if(bAnimeNormal[i]) {
				bAnimeNormal[i] = false;
				// The saved time is written before Play so the clip continues from the point where
				// stop left it.
				gLineNormal[i].animation[ANIME_NAME_NORMAL[i]].time = sTimeNormal[i];
				gLineNormal[i].animation.Play(ANIME_NAME_NORMAL[i]);
			}
		}
		for(int i=0;i<ITEM_LINE_LIMIT;i++) {
			if(bAnimeLimit[i]) {
				bAnimeLimit[i] = false;
				gLineLimit[i].animation[ANIME_NAME_LIMIT[i]].time = sTimeLimit[i];
				gLineLimit[i].animation.Play(ANIME_NAME_LIMIT[i]);
			}
		}
	}
	
	
	//******************************
	//  overメソッド
	//
	//  終了処理
	//******************************
	private void over() {
		//アニメが終わるので、位置を戻す
		for(int i=0;i<ITEM_LINE_NORMAL;i++) {
			// Like turnTrable this restores positions, but it leaves the visibility of every
			// normal segment unchanged.
			gLineNormal[i].transform.localPosition = POSITION_LINE_NORMAL[i];
		}
		for(int i=0;i<ITEM_LINE_LIMIT;i++) {
			gLineLimit[i].transform.localPosition = POSITION_LINE_LIMIT[i];
		}
		
		//表示
		gLineLimit[0].renderer.enabled = false;
		gLineLimit[1].renderer.enabled = false;
		gLineLimit[2].renderer.enabled = true;
	}
	
}
