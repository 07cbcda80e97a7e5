/*
 * Shows the ten cooked food slots moving toward the middle. Awake creates ten display objects in a
 * straight row, and init sets their sorting orders. turn refreshes all images, plays this object's
 * conveyor animation and then updates each slot. stop and restart pause the conveyor animation and
 * resume it at the saved time, and forward to occupied slots only.
 */
using UnityEngine;

public class GameFoodCookToMiddle : MonoBehaviour {
	private MainDataGame data;
	// 
	private Vector3[] POSITION_FOOD_CTOM;

	/// <summary>
	/// 表示物.
	/// </summary>
	public GameObject preFoodCookMiddle;
	private GameObject[] gFoodCookMiddle;

	/// <summary>
	/// コンベアのアニメーション
	/// </summary>
	private string ANIME_NAME;
	private bool bAnime;
	private float sTime;

	void Awake() {
		// Ten slots at y -0.5, starting at x 0.50 and 0.52 apart, the same spacing as the stock
		// and middle rows.
		POSITION_FOOD_CTOM = new Vector3[] {
			new Vector3( 0.50f, -0.5f, 0.0f),
			new Vector3( 1.02f, -0.5f, 0.0f),
			new Vector3( 1.54f, -0.5f, 0.0f),
			new Vector3( 2.06f, -0.5f, 0.0f),
			new Vector3( 2.58f, -0.5f, 0.0f),
			new Vector3( 3.10f, -0.5f, 0.0f),
			new Vector3( 3.62f, -0.5f, 0.0f),
			new Vector3( 4.14f, -0.5f, 0.0f),
			new Vector3( 4.66f, -0.5f, 0.0f),
			new Vector3( 5.18f, -0.5f, 0.0f)
		};

		gFoodCookMiddle = new GameObject[10];
		for(int i = 0; i < 10; i++) {
			gFoodCookMiddle[i] = Instantiate(preFoodCookMiddle) as GameObject;
			gFoodCookMiddle[i].transform.parent = transform;
			gFoodCookMiddle[i].transform.localPosition = POSITION_FOOD_CTOM[i];
		}

		// アニメーション
		ANIME_NAME = "game_food_cook_middle";
		bAnime = false;
		sTime = 0.0f;
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	void init(MainDataGame d) {
		data = d;
		for(int i = 0; i < 10; i++) {
			// Consecutive orders, so slot i draws above slot i - 1.
			gFoodCookMiddle[i].SendMessage("setOrder", GameConst.ORDER_FOOD_COOK_MIDDLE + i);
		}
	}

	/***
	 * 描画.
	 ***/
	void turn() {
		// 食べ物の画像
		setFood();
		// アニメーション
		CommonFunction.turnAnime(animation, ANIME_NAME);
		for(int i = 0; i < 10; i++) {
			// Every slot first gets setEnabled false; then only slots whose food is non-zero get
			// turn, so empty slots get nothing after the disable.
			gFoodCookMiddle[i].SendMessage("setEnabled", false);
			if(data.cookmiddle[i].food != 0) {
				gFoodCookMiddle[i].SendMessage("turn");
			}
		}
	}

	/***
	 * Pause.
	 ***/
	void stop() {
		if(animation.IsPlaying(ANIME_NAME)) {
			bAnime = true;
			sTime = animation[ANIME_NAME].time;
			animation.Stop(ANIME_NAME);
		}
		for(int i = 0; i < 10; i++) {
			if(data.cookmiddle[i].food != 0) {
				gFoodCookMiddle[i].SendMessage("stop");
			}
		}
	}

	/***
	 * restart.
	 ***/
	void restart() {
		if(bAnime) {
			bAnime = false;
			animation[ANIME_NAME].time = sTime;
			animation.Play(ANIME_NAME);
		}
		for(int i = 0; i < 10; i++) {
			if(data.cookmiddle[i].food != 0) {
				gFoodCookMiddle[i].SendMessage("restart");
			}
		}
	}

	/***
	 * 食べ物の画像変更.
	 ***/
	void setFood() {
		for(int i = 0; i < 10; i++) {
			// data.cookmiddle must hold at least ten entries; each slot takes the food value at
			// its own index.
			gFoodCookMiddle[i].SendMessage("setImage", data.cookmiddle[i].food);
		}
	}
}
