/*
 * Drives one score row whose meaning comes from index, which the parent sets in Start: 0 is the
 * card point target, 1 the high point target and 2 the saved high score. setData first shows or
 * hides the crown for the selected stage, then sends that row's number to the point-data child.
 */
using UnityEngine;

public class MenuStagePoint : MonoBehaviour {

	private const int MENU_POINT_TARGET = 0;			// 目標点の配列番号
	private const int MENU_POINT_HIGH_TARGET = 1;	// ハイスコア目標点の配列番号
	private const int MENU_POINT_HISCORE = 2;			// ハイスコアの配列番号

	private GameObject gPointCrown;
	private GameObject gPointData;
	private GameObject gPointOver;

	private int index;

	// Use this for initialization
	void Awake () {
		gPointCrown = transform.Find("StagePointCrown").gameObject;
		gPointData = transform.Find("StagePointData").gameObject;
		gPointOver = transform.Find("StagePointOver").gameObject;

		// ---------- ここから ----------
		index = 0;
		// ---------- ここまで ----------
	}
	void Start () {}
	void Update () {}

	void setIndex(int i){ index = i; }
	void setData(MainDataMenu data){

		// ---------- ここから ----------
		switch(index){
		case MENU_POINT_TARGET:
			// ハイスコアが目標点を超えていたのでクラウン表示
			if(data.saveStage[data.selectStage].hiScore >= data.fileStage[data.selectStage].cardpoint){
				gPointCrown.renderer.enabled = true;
			}else{
				gPointCrown.renderer.enabled = false;
			}
			break;

		case MENU_POINT_HIGH_TARGET:
			// ハイスコアが高得点を超えていたのでクラウン表示
			if(data.saveStage[data.selectStage].hiScore >= data.fileStage[data.selectStage].highpoint){
				gPointCrown.renderer.enabled = true;
			}else{
				gPointCrown.renderer.enabled = false;
			}
			break;

		// The high-score row never shows a crown and is the only row that hides the over child;
		// rows 0 and 1 leave that child as it was.
		case MENU_POINT_HISCORE:
			gPointCrown.renderer.enabled = false;
			gPointOver.renderer.enabled = false;
			break;
		}
		// ---------- ここまで ----------

		// ---------- ここから ----------
		switch(index){
		// Both target rows take their number from file data and the high-score row from save data;
		// an index outside 0 to 2 skips both switches.
		case MENU_POINT_TARGET:
			gPointData.SendMessage("setData",data.fileStage[data.selectStage].cardpoint);
			break;

		case MENU_POINT_HIGH_TARGET:
			gPointData.SendMessage("setData",data.fileStage[data.selectStage].highpoint);
			break;

		case MENU_POINT_HISCORE:
			gPointData.SendMessage("setData",data.saveStage[data.selectStage].hiScore);
			break;
		}
	}
}
