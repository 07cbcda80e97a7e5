/*
 * Displays one food item travelling to the stock row. A food sprite child shows the image, and
 * turn plays one of five animations chosen by current. stop and restart pause and resume that
 * animation, with a saved time for each animation. Between gameStart and end, LateUpdate holds the
 * item at its stock slot once the animation has brought it down into the row, using the StatusFood
 * kept from init to find the slot.
 */
using UnityEngine;

public class GameFoodBeltToStockData : MonoBehaviour {
	// ストックの表示場所左端のX軸
	private const float TIME_STOCK_X = 0.45f;

	/// <summary>
	/// 状態保持用.
	/// </summary>
	private StatusFood food;

	/*
	 * 食べ物の画像.
	 */
	public GameObject preFoodData;
	private GameObject gFoodData;

	/*
	 * ストック場所.
	 */
	private Vector3[] POSITION_FOOD_STOCK;

	/// <summary>
	/// アニメーション
	/// </summary>
	private string[] ANIME_NAME;
	private bool[] bAnime;
	private float[] sTime;

	// 更新する場合true
	private bool bUpdate;

	void Awake () {
		gFoodData = Instantiate(preFoodData) as GameObject;
		gFoodData.transform.parent = transform;
		gFoodData.transform.localPosition = Vector3.zero;

		// Ten stock slots on one row at y -2.23, each 0.52 to the right of the last; index 0 is
		// the leftmost, at x -5.62.
		POSITION_FOOD_STOCK = new Vector3[] {
			new Vector3(-5.62f,-2.23f, 0.0f),	// 1個
			new Vector3(-5.10f,-2.23f, 0.0f),	// 2個
			new Vector3(-4.58f,-2.23f, 0.0f),	// 3個
			new Vector3(-4.06f,-2.23f, 0.0f),	// 4個
			new Vector3(-3.54f,-2.23f, 0.0f),	// 5個
			new Vector3(-3.02f,-2.23f, 0.0f),	// 6個
			new Vector3(-2.50f,-2.23f, 0.0f),	// 7個
			new Vector3(-1.98f,-2.23f, 0.0f),	// 8個
			new Vector3(-1.46f,-2.23f, 0.0f),	// 9個
			new Vector3(-0.94f,-2.23f, 0.0f)	// 10個
		};

		// アニメーション
		ANIME_NAME = new string[] {
			"game_food_belt_stock1",
			"game_food_belt_stock2",
			"game_food_belt_stock3",
			"game_food_belt_stock4",
			"game_food_belt_stock5"
		};
		bAnime = new bool[5];
		sTime = new float[5];
		for(int i = 0; i < 5; i++) {
			bAnime[i] = false;
			sTime[i] = 0.0f;
		}

		// 更新キャンセル
		bUpdate = false;
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// LateUpdate runs after this frame's animation has been applied, so the snap overrides the
	/// animated position. Once y is below -2.2 and x is left of the slot for food.after, the item
	/// is placed on that slot. Example: after 2 with an animated position of (-5.00, -2.23) is left
	/// of -4.58, so the item is set to (-4.58, -2.23). food.after must be 0 to 9.
	/// </summary>
	void LateUpdate() {
		if(bUpdate) {
			Vector3 v = transform.localPosition;
			// 45fからへり始める.
			if(v.y < -2.2f) {
				if(transform.localPosition.x < POSITION_FOOD_STOCK[food.after].x) {
					transform.localPosition = POSITION_FOOD_STOCK[food.after];
				}
			}
		}
	}

	void setOrder(int order) {
		gFoodData.renderer.sortingOrder = order;
	}

	/*
	 * 初期化.
	 */
	void init(StatusFood f) {
		food = f;
	}

	void gameStart() {
		bUpdate = true;
	}

	void turn(StatusFood f) {
		// current must be 0 to 4 to index the five animation names; it comes from the StatusFood
		// passed now, not the one kept from init.
		CommonFunction.turnAnime(animation, ANIME_NAME[f.current]);
	}

	/*
	 * 止める.
	 */
	void stop(StatusFood f) {
		if(animation.IsPlaying(ANIME_NAME[f.current])) {
			bAnime[f.current] = true;
			sTime[f.current] = animation[ANIME_NAME[f.current]].time;
			animation.Stop(ANIME_NAME[f.current]);
		}
	}

	/***
	 * Resume.
	 ***/
	void restart(StatusFood f) {
		if(bAnime[f.current]) {
			bAnime[f.current] = false;
			animation[ANIME_NAME[f.current]].time = sTime[f.current];
			animation.Play(ANIME_NAME[f.current]);
		}
	}

	/*
	 * ゲーム終了時.
	 */
	void end () {
		bUpdate = false;
	}

	/**
	 * 食べ物の画像変更.
	 ***/
	void setImage(int i) {
		gFoodData.SendMessage("setImage", i);
	}
}
