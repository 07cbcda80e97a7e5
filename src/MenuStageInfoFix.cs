/*
 * Builds the static parts of the stage info panel. Awake instantiates six lines, two large frames
 * and five small frames from prefabs and places them from hardcoded tables. Start gives each frame
 * its array index. init stores the menu data, lays out the panel for the selected stage and has
 * each frame load its title image. changeInfo switches between two layouts, depending on whether
 * the stage's saved high score has reached its card point. startAnimeStageInfoFixIn passes the in
 * animation on to every child.
 */
using UnityEngine;

public class MenuStageInfoFix : MonoBehaviour {

	private const int MENU_STAGE_LINE = 6;		// 線の数
	private const int MENU_STAGE_WAKU_L = 2;	// 大枠の数
	private const int MENU_STAGE_WAKU_S = 5;	// 小枠の数
	private const int MENU_STAGE_WAKU_S_HIGH = 1;	// ハイスコア時の小枠の数

	private Vector3[] POSITION_LINE;			// 線の位置情報
	private Vector3[] POSITION_WAKU_L;			// 大枠の位置情報
	private Vector3[] POSITION_WAKU_S;			// 小枠の位置情報
	private Vector3[] POSITION_WAKU_S_HIGH;		// ハイスコア時の小枠の位置情報

	public GameObject preStageLine;				// 線の公共オブジェクト
	public GameObject preStageSubWakuL;			// 大枠の公共オブジェクト
	public GameObject preStageSubWakuS;			// 小枠の公共オブジェクト

	private GameObject[] gStageLine;			// 線のゲームオブジェクト
	private GameObject[] gStageSubWakuL;		// 大枠のゲームオブジェクト
	private GameObject[] gStageSubWakuS;		// 小枠のゲームオブジェクト

	private MainDataMenu data;

	// Use this for initialization
	void Awake () {
		// ---------- ここから ----------
		POSITION_LINE = new Vector3[]{
			new Vector3( 0.17f, -1.55f, 0.0f),
			new Vector3( 0.17f, -2.00f, 0.0f),
			new Vector3( 0.17f, -2.42f, 0.0f),
			new Vector3( 0.17f, -2.84f, 0.0f),
			new Vector3( 0.17f, -3.26f, 0.0f),
			new Vector3( 0.17f, -3.68f, 0.0f)
		};

		POSITION_WAKU_L = new Vector3[]{
			new Vector3( 0.24f, -1.18f, 0.0f),
			new Vector3( 0.24f, -1.63f, 0.0f)
		};

		// Normal layout: slot 1, the frame shown only once the high score reaches the card point,
		// is parked at y 0 and hidden, and the other slots skip its row.
		POSITION_WAKU_S = new Vector3[]{
			new Vector3( 0.24f, -2.09f, 0.0f),
			new Vector3( 0.24f, 0.00f, 0.0f),		// ハイスコア枠非表示
			new Vector3( 0.24f, -2.51f, 0.0f),
			new Vector3( 0.24f, -2.93f, 0.0f),
			new Vector3( 0.24f, -3.35f, 0.0f)
		};

		// High-score layout: slot 1 takes the second row at -2.51, and slots 2 to 4 each move down
		// 0.42 to make room for it.
		POSITION_WAKU_S_HIGH = new Vector3[]{
			new Vector3( 0.24f, -2.09f, 0.0f),
			new Vector3( 0.24f, -2.51f, 0.0f),
			new Vector3( 0.24f, -2.93f, 0.0f),
			new Vector3( 0.24f, -3.35f, 0.0f),
			new Vector3( 0.24f, -3.77f, 0.0f)
		};
		// ---------- ここまで ----------

		gStageLine = new GameObject[MENU_STAGE_LINE];
		for(int i = 0; i < MENU_STAGE_LINE; i++){
			gStageLine[i] = Instantiate(preStageLine) as GameObject;
			gStageLine[i].transform.parent = transform;
			gStageLine[i].transform.localPosition = POSITION_LINE[i];
		}
		gStageSubWakuL = new GameObject[MENU_STAGE_WAKU_L];
		for(int i = 0; i < MENU_STAGE_WAKU_L; i++){
			gStageSubWakuL[i] = Instantiate(preStageSubWakuL) as GameObject;
			gStageSubWakuL[i].transform.parent = transform;
			gStageSubWakuL[i].transform.localPosition = POSITION_WAKU_L[i];
		}
		gStageSubWakuS = new GameObject[MENU_STAGE_WAKU_S];
		for(int i = 0; i < MENU_STAGE_WAKU_S; i++){
			gStageSubWakuS[i] = Instantiate(preStageSubWakuS) as GameObject;
			gStageSubWakuS[i].transform.parent = transform;
			gStageSubWakuS[i].transform.localPosition = POSITION_WAKU_S[i];
		}
	}
	void Start () {
		for(int i = 0; i < MENU_STAGE_WAKU_L; i++){
			gStageSubWakuL[i].SendMessage("setIndex",i);
		}
		for(int i = 0; i < MENU_STAGE_WAKU_S; i++){
			gStageSubWakuS[i].SendMessage("setIndex",i);
		}
	}
	void Update () {}

	/// <summary>
	/// This must run after Start, so the frames already hold their indices when init makes them
	/// pick their title images.
	/// </summary>
	void init(MainDataMenu d){
		data = d;
		changeInfo(data.selectStage);
		for(int i = 0; i < MENU_STAGE_WAKU_L; i++){
			gStageSubWakuL[i].SendMessage("init");
		}
		for(int i = 0; i < MENU_STAGE_WAKU_S; i++){
			gStageSubWakuS[i].SendMessage("init");
		}
	}
	void changeInfo(int i){
		if(data.saveStage[i].hiScore >= data.fileStage[i].cardpoint){
			gStageLine[5].renderer.enabled = true;
			gStageSubWakuS[1].SendMessage("setEnabled",true);

			for(int j = 0; j < MENU_STAGE_WAKU_S; j++){
				gStageSubWakuS[j].transform.localPosition = POSITION_WAKU_S_HIGH[j];
			}
		}else{
			gStageLine[5].renderer.enabled = false;
			gStageSubWakuS[1].SendMessage("setEnabled",false);

			for(int j = 0; j < MENU_STAGE_WAKU_S; j++){
				gStageSubWakuS[j].transform.localPosition = POSITION_WAKU_S[j];
			}
		}
	}

	/// <summary>
	/// The children's in animations start only from here; MenuStageInfo calls this next to its own
	/// in animation.
	/// </summary>
	void startAnimeStageInfoFixIn(){
		for(int i = 0; i < MENU_STAGE_LINE; i++){
			gStageLine[i].SendMessage("startAnimeStageLineIn");
		}
		for(int i = 0; i < MENU_STAGE_WAKU_L; i++){
			gStageSubWakuL[i].SendMessage("startAnimeStageWakuLIn");
		}
		for(int i = 0; i < MENU_STAGE_WAKU_S; i++){
			gStageSubWakuS[i].SendMessage("startAnimeStageWakuSIn");
		}
	}
}
