/*
 * Shows the five food slots on their way to cooking. Awake creates five display objects along a
 * slanting line, and init sets their sorting orders. turn updates all five images from
 * data.beltcook but animates only slots whose food is non-zero, passing each slot's StatusFood so
 * the child can choose its animation. stop, restart and turnHalf also skip slots whose food is 0.
 */
using UnityEngine;

public class GameFoodBeltToCook : MonoBehaviour {
	private MainDataGame data;

	// 
	private Vector3[] POSITION_FOOD_BTOC;

	/// <summary>
	/// 表示物.
	/// </summary>
	public GameObject preFoodBeltCook;
	private GameObject[] gFoodBeltCook;

	void Awake() {
		// Each slot sits 0.18 left of and 0.34 below the previous one, the same step as one row of
		// the belt grid.
		POSITION_FOOD_BTOC = new Vector3[] {
			new Vector3( 0.00f,  0.00f, 0.0f),
			new Vector3(-0.18f, -0.34f, 0.0f),
			new Vector3(-0.36f, -0.68f, 0.0f),
			new Vector3(-0.54f, -1.02f, 0.0f),
			new Vector3(-0.72f, -1.36f, 0.0f)
		};

		gFoodBeltCook = new GameObject[5];
		for(int i = 0; i < 5; i++) {
			gFoodBeltCook[i] = Instantiate(preFoodBeltCook) as GameObject;
			gFoodBeltCook[i].transform.parent = transform;
			gFoodBeltCook[i].transform.localPosition = POSITION_FOOD_BTOC[i];
		}
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	void init(MainDataGame d) {
		data = d;
		for(int i = 0; i < 5; i++) {
			// Orders step by 5, leaving gaps between slots; for example, slot 3 gets
			// ORDER_FOOD_BELT_COOK + 15.
			gFoodBeltCook[i].SendMessage("setOrder", GameConst.ORDER_FOOD_BELT_COOK + i * 5);
		}
	}

	/***
	 * 描画.
	 ***/
	void turn() {
		// 食べ物の画像
		setFood();
		// アニメーション
		for(int i = 0; i < 5; i++) {
			if(data.beltcook[i].food != 0) {
				gFoodBeltCook[i].SendMessage("turn", data.beltcook[i]);
			}
		}
	}

	/***
	 * 半分進む(横にずれる).
	 ***/
	void turnHalf() {
		for(int i = 0; i < 5; i++) {
			if(data.beltcook[i].food != 0) {
				gFoodBeltCook[i].SendMessage("turnHalf");
			}
		}
	}

	/***
	 * Pause.
	 ***/
	void stop() {
		for(int i = 0; i < 5; i++) {
			if(data.beltcook[i].food != 0) {
				// The slot's StatusFood tells the child which animation to stop, by its current
				// and card values. These must not change between turn, stop and restart, or a
				// different animation is looked up.
				gFoodBeltCook[i].SendMessage("stop", data.beltcook[i]);
			}
		}
	}

	/***
	 * restart.
	 ***/
	void restart() {
		for(int i = 0; i < 5; i++) {
			if(data.beltcook[i].food != 0) {
				gFoodBeltCook[i].SendMessage("restart", data.beltcook[i]);
			}
		}
	}

	/***
	 * 食べ物の画像変更.
	 ***/
	void setFood() {
		for(int i = 0; i < 5; i++) {
			gFoodBeltCook[i].SendMessage("setImage", data.beltcook[i].food);
		}
	}
}
