/*
 * Shows a stage index as a one-based number with up to two digit sprites, which Awake spawns 0.21
 * apart, the first slot on the left.
 */
using UnityEngine;

public class MenuStageNo : MonoBehaviour {

	private const int ITEM_STAGE_NO = 2;		// ステージ番号のケタ数

	private Vector3[] POSITION_STAGE_NUMBER;	// 位置情報

	public GameObject preStageNo;				// ステージ番号の公共オブジェクト

	private GameObject[] gStageNo;				// ステージ番号のゲームオブジェクト

	private int wOne;
	private int wTen;

	// Use this for initialization
	void Awake () {
		// ---------- ここから ----------
		POSITION_STAGE_NUMBER = new Vector3[]{
			new Vector3(1.11f,0.0f,0.0f),
			new Vector3(1.32f,0.0f,0.0f)
		};
		// ---------- ここまで ----------

		gStageNo = new GameObject[ITEM_STAGE_NO];
		for(int i = 0; i < ITEM_STAGE_NO; i++){
			gStageNo[i] = Instantiate(preStageNo) as GameObject;
			gStageNo[i].transform.parent = transform;
			gStageNo[i].transform.localPosition = POSITION_STAGE_NUMBER[i];
		}
	}
	void Start () {}
	void Update () {}

	void setData(int n){
		// n is zero-based, so n = 9 becomes 10, with wOne 0 and wTen 1, while n = 4 gives wOne 5
		// and wTen 0.
		wOne = (n+1)%10;	// 1桁目
		wTen = (n+1)/10;	// 2桁目

		// ---------- ここから ----------
		if(wTen == 0){
			gStageNo[0].SendMessage("setImage",wOne);
			gStageNo[0].renderer.enabled = true;
			gStageNo[1].renderer.enabled = false;
		}else{
			gStageNo[0].SendMessage("setImage",wTen);
			gStageNo[0].renderer.enabled = true;
			gStageNo[1].SendMessage("setImage",wOne);
			gStageNo[1].renderer.enabled = true;
		}
		// ---------- ここまで ----------
	}
}
