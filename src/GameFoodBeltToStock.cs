/*
 * Drives the food items moving from the belt to the stock. Awake creates FOOD_BELT_Y display
 * objects on a slanting line, and init gives each one its StatusFood from data.beltstock and a
 * sorting order. turn refreshes every image but animates only items whose food is non-zero.
 * gameStart and end reach every item, turning its position snapping on and off, while stop and
 * restart pass each occupied item its StatusFood.
 */
using UnityEngine;

public class GameFoodBeltToStock : MonoBehaviour {
	private MainDataGame data;

	// 
	private Vector3[] POSITION_FOOD_BTOS;

	/// <summary>
	/// 表示物.
	/// </summary>
	public GameObject preFoodBeltStock;
	private GameObject[] gFoodBeltStock;

	void Awake() {
		POSITION_FOOD_BTOS = new Vector3[] {
			new Vector3( 0.00f,  0.00f, 0.0f),
			new Vector3(-0.18f, -0.34f, 0.0f),
			new Vector3(-0.36f, -0.68f, 0.0f),
			new Vector3(-0.54f, -1.02f, 0.0f),
			new Vector3(-0.72f, -1.36f, 0.0f)
		};

		// The position table has five entries, so FOOD_BELT_Y must not exceed 5.
		gFoodBeltStock = new GameObject[GameConst.FOOD_BELT_Y];
		for(int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			gFoodBeltStock[i] = Instantiate(preFoodBeltStock) as GameObject;
			gFoodBeltStock[i].transform.parent = transform;
			gFoodBeltStock[i].transform.localPosition = POSITION_FOOD_BTOS[i];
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
		for(int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			// Each child keeps this StatusFood and reads its after value every frame once
			// gameStart has been sent, so init must come before gameStart.
			gFoodBeltStock[i].SendMessage("init", data.beltstock[i]);
			// Orders step by 5 per item; for example, item 2 gets ORDER_FOOD_BELT_STOCK + 10.
			gFoodBeltStock[i].SendMessage("setOrder", GameConst.ORDER_FOOD_BELT_STOCK+i*5);
		}
	}

	void gameStart() {
		for(int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			gFoodBeltStock[i].SendMessage("gameStart");
		}
	}

	/***
	 * 描画.
	 ***/
	void turn() {
		// 食べ物の画像
		setFood();
		// アニメーション
		for(int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			if(data.beltstock[i].food != 0) {
				gFoodBeltStock[i].SendMessage("turn", data.beltstock[i]);
			}
		}
	}

	/***
	 * Pause.
	 ***/
	void stop() {
		for(int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			if(data.beltstock[i].food != 0) {
				gFoodBeltStock[i].SendMessage("stop", data.beltstock[i]);
			}
		}
	}

	/***
	 * restart.
	 ***/
	void restart() {
		for(int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			if(data.beltstock[i].food != 0) {
				gFoodBeltStock[i].SendMessage("restart", data.beltstock[i]);
			}
		}
	}

	/*
	 * for the end of the game.
	 */
	void end() {
		for(int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			gFoodBeltStock[i].SendMessage("end");
		}
	}

	/***
	 * 食べ物の画像変更.
	 ***/
	void setFood() {
		for(int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			gFoodBeltStock[i].SendMessage("setImage", data.beltstock[i].food);
		}
	}
}
