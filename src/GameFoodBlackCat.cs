/*
 * Shows the black cat's food item, always with the FOOD_WITCH image set at init. turn makes the
 * item visible and plays its animation when data.catmiddle holds food, and hides it otherwise.
 * Between gameStart and end, LateUpdate holds the item at the middle-row slot given by
 * data.catmiddle.after once the animation has brought it down into the row. stop and restart act
 * only while catmiddle holds food.
 */
using UnityEngine;

public class GameFoodBlackCat : MonoBehaviour {
	private MainDataGame data;

	/*
	 * 真ん中に置く場所.
	 */
	private Vector3[] POSITION_FOOD_MIDDLE;

	/*
	 * 食べ物の画像.
	 */
	public GameObject preFoodData;
	private GameObject gFoodData;

	/// <summary>
	/// アニメーション
	/// </summary>
	private string ANIME_NAME;
	private bool bAnime;
	private float sTime;

	// 更新する場合true
	private bool bUpdate;

	void Awake () {
		// Ten slots at y -2.74, starting at x 1.47 and stepping 0.52 to the right.
		POSITION_FOOD_MIDDLE = new Vector3[] {
			new Vector3( 1.47f, -2.74f, 0.0f),	// 1個
			new Vector3( 1.99f, -2.74f, 0.0f),	// 2個
			new Vector3( 2.51f, -2.74f, 0.0f),	// 3個
			new Vector3( 3.03f, -2.74f, 0.0f),	// 4個
			new Vector3( 3.55f, -2.74f, 0.0f),	// 5個
			new Vector3( 4.07f, -2.74f, 0.0f),	// 6個
			new Vector3( 4.59f, -2.74f, 0.0f),	// 7個
			new Vector3( 5.11f, -2.74f, 0.0f),	// 8個
			new Vector3( 5.63f, -2.74f, 0.0f),	// 9個
			new Vector3( 6.15f, -2.74f, 0.0f)	// 10個
		};

		gFoodData = Instantiate(preFoodData) as GameObject;
		gFoodData.transform.parent = transform;
		gFoodData.transform.localPosition = Vector3.zero;
		// The sorting order is fixed here rather than set through a setOrder message.
		gFoodData.renderer.sortingOrder = GameConst.ORDER_FOOD_BLACKCAT;

		// アニメーション
		ANIME_NAME = "game_food_blackcat";
		bAnime = false;
		sTime = 0.0f;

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
	/// This works like the stock items' snapping, but both tests include equality. Once y is at or
	/// below -2.73 and x is at or left of the slot for catmiddle.after, the slot position replaces
	/// the animated one. Example: after 3 with position (2.00, -2.74) becomes (3.03, -2.74). after
	/// must be 0 to 9.
	/// </summary>
	void LateUpdate() {
		if(bUpdate) {
			if(data.catmiddle.food != 0) {
				Vector3 v = transform.localPosition;
				// 45fからへり始める.
				if(v.y <= -2.73f) {
					if(transform.localPosition.x <= POSITION_FOOD_MIDDLE[data.catmiddle.after].x) {
						transform.localPosition = POSITION_FOOD_MIDDLE[data.catmiddle.after];
					}
				}
			}
		}
	}

	/*
	 * 初期化.
	 */
	void init(MainDataGame d) {
		data = d;
		// The cat always shows the witch food, whatever food it carries.
		gFoodData.SendMessage("setImage", GameConst.FOOD_WITCH);
	}

	void gameStart() {
		bUpdate = true;
	}

	/***
	 * 描画.
	 ***/
	void turn() {
		if(data.catmiddle.food != 0) {
			gFoodData.renderer.enabled = true;
			animation.Play(ANIME_NAME);
		} else {
			gFoodData.renderer.enabled = false;
		}
	}

	/***
	 * Pause.
	 ***/
	void stop() {
		if(data.catmiddle.food != 0) {
			if(animation.IsPlaying(ANIME_NAME)) {
				bAnime = true;
				sTime = animation[ANIME_NAME].time;
				animation.Stop(ANIME_NAME);
			}
		}
	}

	/***
	 * Resume.
	 ***/
	void restart() {
		// If catmiddle has emptied since stop, the saved animation is not resumed, and bAnime
		// stays set until a later restart while food is present.
		if(data.catmiddle.food != 0) {
			if(bAnime) {
				bAnime = false;
				animation[ANIME_NAME].time = sTime;
				animation.Play(ANIME_NAME);
			}
		}
	}

	void end() {
		bUpdate = false;
	}
}
