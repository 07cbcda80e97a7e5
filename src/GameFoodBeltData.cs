/*
 * Shows one belt tile. Awake creates its food sprite child at offset (-0.50, 0.50), and the parent
 * sets that child's sorting order and image through setOrder and setImage. turnTrable plays a
 * single animation, which stop and restart can pause and resume at the saved time.
 */
using UnityEngine;

public class GameFoodBeltData : MonoBehaviour {

	/*
	 * 食べ物の画像.
	 */
	public GameObject preFoodData;
	private GameObject gFoodData;

	/// <summary>
	/// 机からアニメ.
	/// </summary>
	private string ANIME_NAME;
	private bool bAnime;
	private float sTime;

	void Awake () {
		gFoodData = Instantiate(preFoodData) as GameObject;
		gFoodData.transform.parent = transform;
		gFoodData.transform.localPosition = new Vector3(-0.50f, 0.50f, 0.0f);

		// アニメーション
		ANIME_NAME = "game_food_belt_trable";
		bAnime = false;
		sTime = 0.0f;
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	void setOrder(int order) {
		// The order is applied to the food sprite child created in Awake.
		gFoodData.renderer.sortingOrder = order;
	}

	/***
	 * 描画(机から).
	 ***/
	void turnTrable() {
		animation.Play(ANIME_NAME);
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
	}

	/**
	 * 食べ物の画像変更.
	 ***/
	void setImage(int i) {
		gFoodData.SendMessage("setImage", i);
	}
}
