/*
 * Draws a score with nine sprite slots laid right to left from the origin. Seven slots hold
 * digits, and slots 3 and 7 hold commas, sitting 0.13 from their neighbour instead of 0.18.
 * setData fills the slots from the lowest digit upward.
 */
using UnityEngine;

public class MenuStagePointData : MonoBehaviour {

	private const int ITEM_POINT_NUMBER = 9;	// スコアのケタ数(3ケタ区切り)
	/// <summary>
	/// Commas use image 10.
	/// </summary>
	private const int NUMBER_COMMA = 10;				// コンマの画像番号
	private const int NUMBER_HYPHEN = 11;				// ハイフンの画像番号

	private Vector3[] POSITION_POINT_NUMBER;			// 位置情報

	public GameObject prePointNumber;					// 点数のケタの公共オブジェクト

	private GameObject[] gPointNumber;					// 点数のケタのゲームオブジェクト

	// Use this for initialization
	void Awake () {
		// ---------- ここから ----------
		POSITION_POINT_NUMBER = new Vector3[]{
			new Vector3(0.00f,0.0f,0.0f),
			new Vector3(-0.18f,0.0f,0.0f),
			new Vector3(-0.36f,0.0f,0.0f),
			new Vector3(-0.49f,0.0f,0.0f),
			new Vector3(-0.67f,0.0f,0.0f),
			new Vector3(-0.85f,0.0f,0.0f),
			new Vector3(-1.03f,0.0f,0.0f),
			new Vector3(-1.16f,0.0f,0.0f),
			new Vector3(-1.34f,0.0f,0.0f)
		};
		// ---------- ここまで ----------

		gPointNumber = new GameObject[ITEM_POINT_NUMBER];
		for(int i = 0; i < ITEM_POINT_NUMBER; i++){
			gPointNumber[i] = Instantiate(prePointNumber) as GameObject;
			gPointNumber[i].transform.parent = transform;
			gPointNumber[i].transform.localPosition = POSITION_POINT_NUMBER[i];
		}
	}
	void Start () {}
	void Update () {}

	void setData(int p){
		int w = p;
		int wNum = 0;

		if(w == 0){
			for(int i = 0; i < ITEM_POINT_NUMBER; i++){
				// ---------- ここから ----------
				if(i > 6){
					gPointNumber[i].renderer.enabled = false;
				}else if(i == 3){
					gPointNumber[i].SendMessage("setImage",NUMBER_COMMA);
					gPointNumber[i].renderer.enabled = true;
				}else{
					gPointNumber[i].SendMessage("setImage",NUMBER_HYPHEN);
					gPointNumber[i].renderer.enabled = true;
				}
				// ---------- ここまで ----------
			}
		}else{
			for(int i = 0; i < ITEM_POINT_NUMBER; i++){
				if(w == 0){
					gPointNumber[i].renderer.enabled = false;
				}else{

					// ---------- ここから ----------
					if(i == 3 || i == 7){
						gPointNumber[i].SendMessage("setImage",NUMBER_COMMA);
					}else{
						wNum = w%10;
						w /= 10;

						gPointNumber[i].SendMessage("setImage",wNum);
					}
					gPointNumber[i].renderer.enabled = true;
					// ---------- ここまで ----------
				}
			}
		}
	}
}
