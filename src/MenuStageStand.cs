/*
 * Lays out ten stage plates in two columns of five, 0.94 apart, spawned in Awake from
 * preSweetWaku. init sends each plate the sweet value of its stage, so the stage array needs at
 * least ten entries. selectMenu tracks the highlighted plate: setStartAfter highlights one, and
 * changeSelect returns the old plate to normal before highlighting the new one.
 */
using UnityEngine;

public class MenuStageStand : MonoBehaviour {

	private const int ITEM_MENU_STAGE = 10;		// ステージの数

	private Vector3[] POSITION_WAKU;			// プレートの位置情報

	public GameObject preSweetWaku;				// プレートの公共オブジェクト

	private GameObject[] gSweetWaku;			// プレートのゲームオブジェクト

	private int selectMenu;

	// Use this for initialization
	void Awake () {
		// ---------- ここから ----------
		POSITION_WAKU = new Vector3[]{
			new Vector3( 0.31f, -0.76f, 0.0f),
			new Vector3( 0.31f, -1.70f, 0.0f),
			new Vector3( 0.31f, -2.64f, 0.0f),
			new Vector3( 0.31f, -3.58f, 0.0f),
			new Vector3( 0.31f, -4.52f, 0.0f),

			new Vector3( 1.61f, -0.76f, 0.0f),
			new Vector3( 1.61f, -1.70f, 0.0f),
			new Vector3( 1.61f, -2.64f, 0.0f),
			new Vector3( 1.61f, -3.58f, 0.0f),
			new Vector3( 1.61f, -4.52f, 0.0f)
		};
		// ---------- ここまで ----------

		gSweetWaku = new GameObject[ITEM_MENU_STAGE];
		for(int i = 0; i < ITEM_MENU_STAGE; i++){
			gSweetWaku[i] = Instantiate(preSweetWaku) as GameObject;
			gSweetWaku[i].transform.parent = transform;
			gSweetWaku[i].transform.localPosition = POSITION_WAKU[i];
		}

		selectMenu = 0;
	}
	void Start () {}
	void Update () {}

	void init(DataFileStage[] stage){
		for(int i = 0; i < ITEM_MENU_STAGE; i++){
			gSweetWaku[i].SendMessage("init",stage[i].sweet);
		}
	}

	void setStartAfter(int s){
		selectMenu = s;
		gSweetWaku[selectMenu].SendMessage("setWakuSelect");
	}
	/// <summary>
	/// This relies on selectMenu naming the plate that is currently highlighted. Passing the same
	/// index sets that plate to normal and then to selected again.
	/// </summary>
	void changeSelect(int s){
		gSweetWaku[selectMenu].SendMessage("setWakuNormal");
		selectMenu = s;
		gSweetWaku[selectMenu].SendMessage("setWakuSelect");
	}

	void startAnimeStageStandIn(){
		animation.Play("menu_stage_stand_in");
	}
	void startAnimeStageStandOut(){
		animation.Play("menu_stage_stand_out");
	}
}
