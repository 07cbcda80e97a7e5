/*
 * Shows the time limit with four digit images spaced 0.27 apart, which Awake builds from
 * preLimitNumber. setData hands time to setImageNumber once per slot, and the slot position
 * decides the image.
 */
using UnityEngine;

public class MenuStageLimit : MonoBehaviour {

	private const int ITEM_LIMIT_NUMBER = 4;	// ゲーム制限時間のケタ数

	private Vector3[] POSITION_LIMIT_NUMBER;

	public GameObject preLimitNumber;

	private GameObject[] gLimitNumber;

	private int number;

	// Use this for initialization
	void Awake () {

		// ---------- ここから ----------
		POSITION_LIMIT_NUMBER = new Vector3[]{
			new Vector3(0.00f,0.0f,0.0f),
			new Vector3(0.27f,0.0f,0.0f),
			new Vector3(0.54f,0.0f,0.0f),
			new Vector3(0.81f,0.0f,0.0f)
		};
		// ---------- ここまで ----------

		gLimitNumber = new GameObject[ITEM_LIMIT_NUMBER];
		for(int i = 0; i < ITEM_LIMIT_NUMBER; i++){
			gLimitNumber[i] = Instantiate(preLimitNumber) as GameObject;
			gLimitNumber[i].transform.parent = transform;
			gLimitNumber[i].transform.localPosition = POSITION_LIMIT_NUMBER[i];
		}
	}
	void Start () {}
	void Update () {}

	void setData(int time){
		// ---------- ここから ----------
		for(int i = 0; i < ITEM_LIMIT_NUMBER; i++){
			setImageNumber (i,gLimitNumber[i],time);
		}
		// ---------- ここまで ----------
	}

	void setImageNumber(int i, GameObject g, int time){
		// ---------- ここから ----------
		number = 0;
		switch(i){
		case 0:
			// Only slot 0 depends on time, showing the integer time/60 minus 4; slots 1 to 3 are
			// fixed at 6, 0 and 0. A time of 300 or of 359 gives 5 - 4 = 1 in slot 0.
			number = time / 60 - 4;
			break;
		case 1:
			number = 6;
			break;
		case 2:
		case 3:
			number = 0;
			break;
		}
		g.SendMessage("setImage",number);
		// ---------- ここまで ----------
	}
}
