/*
 * Fills the changing parts of the stage info panel for one stage: the number, the name image, the
 * clear target, the time limit, three score rows and the cook and sweet combo slots. Awake finds
 * the fixed children and spawns the three score rows. Start tells each row its index, which
 * decides what that row shows. changeInfo picks a layout by comparing the saved high score with
 * the card point, then sends the stage's values to every child.
 */
using UnityEngine;

public class MenuStageInfoVariable : MonoBehaviour {

	private const int ITEM_MENU_POINT = 3;						// 点数の種類
	private const int MENU_POINT_TARGET = 0;			// 目標点の配列番号
	private const int MENU_POINT_HIGH_TARGET = 1;	// ハイスコア目標点の配列番号
	private const int MENU_POINT_HISCORE = 2;			// ハイスコアの配列番号

	private const int MENU_COOK_COMBO = 0;		// 料理コンボの配列番号
	private const int MENU_SWEET_COMBO = 1;		// スイーツコンボの配列番号

	private Vector3[] POSITION_POINT;			// 点数の位置情報
	private Vector3[] POSITION_POINT_HIGH;		// ハイスコア時の点数の位置情報
	private Vector3[] POSITION_COMBO;			// コンボの位置情報
	private Vector3[] POSITION_COMBO_HIGH;		// ハイスコア時のコンボの位置情報

	public GameObject prePoint;				// 点数の公共オブジェクト
	public GameObject preSweetCombo;		// スイーツコンボの公共オブジェクト

	private GameObject gStageNo;			// ステージ番号
	private GameObject gStageName;			// ステージ名
	private GameObject gStageClear;			// 目標クリア数
	private GameObject gStageLimit;			// タイムリミット
	private GameObject[] gStagePoint;		// 点数
	private GameObject gStageCookCombo;		// 料理コンボ
	private GameObject gStageSweetCombo;	// スイーツコンボ

	private MainDataMenu data;				// MenuSceneのステージ情報

	// Use this for initialization
	void Awake () {
		// ---------- ここから ----------
		POSITION_POINT = new Vector3[]{
			new Vector3( 1.85f, -2.10f, 0.0f),
			new Vector3( 1.85f, -0f, 0.0f),		// ハイスコア目標点非表示
			new Vector3( 1.85f, -2.52f, 0.0f)
		};

		// High-score layout: the high target row takes the second row, and the high-score row
		// drops to the third, 0.42 apart.
		POSITION_POINT_HIGH = new Vector3[]{
			new Vector3( 1.85f, -2.10f, 0.0f),
			new Vector3( 1.85f, -2.52f, 0.0f),
			new Vector3( 1.85f, -2.94f, 0.0f)
		};

		POSITION_COMBO = new Vector3[]{
			new Vector3( 3.00f, -2.94f, 0.0f),
			new Vector3( 2.20f, -3.32f, 0.0f)
		};

		// In the high-score layout the combo slots move down by 0.42 and 0.40 to follow the added
		// row.
		POSITION_COMBO_HIGH = new Vector3[]{
			new Vector3( 3.00f, -3.36f, 0.0f),
			new Vector3( 2.20f, -3.72f, 0.0f)
		};
		// ---------- ここまで ----------

		gStageNo = transform.Find("StageNo").gameObject;
		gStageName = transform.Find("StageName").gameObject;
		gStageClear = transform.Find("StageClear").gameObject;
		gStageLimit = transform.Find("StageLimit").gameObject;

		gStageCookCombo = transform.Find("StageCookCombo").gameObject;
		gStageSweetCombo = transform.Find("StageSweetCombo").gameObject;

		gStagePoint = new GameObject[ITEM_MENU_POINT];
		for(int i = 0; i < ITEM_MENU_POINT; i++){
			// Rows are spawned at the normal layout, and changeInfo repositions them for each
			// stage.
			gStagePoint[i] = Instantiate(prePoint) as GameObject;
			gStagePoint[i].transform.parent = transform;
			gStagePoint[i].transform.localPosition = POSITION_POINT[i];
		}
	}
	void Start () {
		for(int i = 0; i < ITEM_MENU_POINT; i++){
			gStagePoint[i].SendMessage("setIndex",i);
		}
	}
	void Update () {}

	void init(MainDataMenu d){
		data = d;
		changeInfo(data.selectStage);
	}
	void changeInfo(int i){
		// ---------- ここから ----------
		if(data.saveStage[i].hiScore >= data.fileStage[i].cardpoint){
			gStagePoint[MENU_POINT_HIGH_TARGET].SetActive(true);
			
			for(int j = 0; j < ITEM_MENU_POINT; j++){
				gStagePoint[j].transform.localPosition = POSITION_POINT_HIGH[j];
			}
			gStageCookCombo.transform.localPosition		= POSITION_COMBO_HIGH[MENU_COOK_COMBO];
			gStageSweetCombo.transform.localPosition	= POSITION_COMBO_HIGH[MENU_SWEET_COMBO];
		}else{
			// Row 1 is deactivated and skipped when positioning, so it keeps whatever position it
			// last had until the high-score branch places it again.
			gStagePoint[MENU_POINT_HIGH_TARGET].SetActive(false);

			for(int j = 0; j < ITEM_MENU_POINT; j++){
				if(j == MENU_POINT_HIGH_TARGET){
					continue;
				}
				gStagePoint[j].transform.localPosition = POSITION_POINT[j];
			}
			gStageCookCombo.transform.localPosition		= POSITION_COMBO[MENU_COOK_COMBO];
			gStageSweetCombo.transform.localPosition	= POSITION_COMBO[MENU_SWEET_COMBO];
		}
		// ---------- ここまで ----------

		gStageNo.SendMessage("setData",i);
		gStageName.SendMessage("setImage",i);
		gStageClear.SendMessage("setData",data.fileStage[i].clear);
		gStageLimit.SendMessage("setData",data.fileStage[i].time);
		// The point rows get the whole data object, so the stage a row shows comes from
		// data.selectStage inside MenuStagePoint rather than from i.
		gStagePoint[MENU_POINT_TARGET].SendMessage("setData",data);
		// The high target row is updated only while it is shown.
		if(gStagePoint[MENU_POINT_HIGH_TARGET].activeSelf){
			gStagePoint[MENU_POINT_HIGH_TARGET].SendMessage("setData",data);
		}
		gStagePoint[MENU_POINT_HISCORE].SendMessage("setData",data);
		gStageCookCombo.SendMessage("setData",data.saveStage[i].maxCookCombo);
		gStageSweetCombo.SendMessage("setData",data);
	}
}
