/*
 * Displays one food item on its way to cooking. It owns a food sprite child and picks one of
 * twenty animations by the StatusFood's current and card values, keeping a separate pause flag and
 * saved time for each animation. The parent sets the sorting order and image; turn starts the
 * chosen animation, and stop and restart must get the same current and card values to resume it.
 */
using UnityEngine;

/***
 * ベルトコンベアの食材の表示.
 ***/
public class GameFoodBeltToCookData : MonoBehaviour {

	/*
	 * 食べ物の画像.
	 */
	public GameObject preFoodData;
	private GameObject gFoodData;

	/// <summary>
	/// アニメーション
	/// </summary>
	private string[,] ANIME_NAME;
	private bool[,] bAnime;
	private float[,] sTime;

	void Awake () {
		gFoodData = Instantiate(preFoodData) as GameObject;
		gFoodData.transform.parent = transform;
		gFoodData.transform.localPosition = Vector3.zero;

		// アニメーション
		ANIME_NAME = new string[,] {
			{"game_food_belt_cook11",
				"game_food_belt_cook12",
				"game_food_belt_cook13",
				"game_food_belt_cook14"},
			{"game_food_belt_cook21",
				"game_food_belt_cook22",
				"game_food_belt_cook23",
				"game_food_belt_cook24"},
			{"game_food_belt_cook31",
				"game_food_belt_cook32",
				"game_food_belt_cook33",
				"game_food_belt_cook34"},
			{"game_food_belt_cook41",
				"game_food_belt_cook42",
				"game_food_belt_cook43",
				"game_food_belt_cook44"},
			{"game_food_belt_cook51",
				"game_food_belt_cook52",
				"game_food_belt_cook53",
				"game_food_belt_cook54"}
		};
		bAnime = new bool[5,4];
		sTime = new float[5,4];
		for(int i = 0; i < 5; i++) {
			for(int j = 0; j < 4; j++) {
				bAnime[i, j] = false;
				sTime[i, j] = 0.0f;
			}
		}
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	void setOrder(int order) {
		gFoodData.renderer.sortingOrder = order;
	}

	/// <summary>
	/// 描画
	/// </summary>
	void turn(StatusFood f) {
		CommonFunction.turnAnime(animation, ANIME_NAME[f.current, f.card]);
	}

	/***
	 * 半分進む(横にずれる).
	 ***/
	void turnHalf() {
		// Only swaps the image to food value 0, the value the parent treats as an empty slot; no
		// animation is touched.
		setImage(0);
	}

	/***
	 * Pause.
	 ***/
	void stop(StatusFood f) {
		// The time is saved only while that animation runs, under the same [current, card] key
		// that restart reads.
		if(animation.IsPlaying(ANIME_NAME[f.current, f.card])) {
			bAnime[f.current, f.card] = true;
			sTime[f.current, f.card] = animation[ANIME_NAME[f.current, f.card]].time;
			animation.Stop(ANIME_NAME[f.current, f.card]);
		}
	}

	/***
	 * restart.
	 ***/
	void restart(StatusFood f) {
		if(bAnime[f.current, f.card]) {
			bAnime[f.current, f.card] = false;
			animation[ANIME_NAME[f.current, f.card]].time = sTime[f.current, f.card];
			animation.Play(ANIME_NAME[f.current, f.card]);
		}
	}

	/***
	 * 食べ物の画像変更.
	 ***/
	void setImage(int i) {
		gFoodData.SendMessage("setImage", i);
	}
}
