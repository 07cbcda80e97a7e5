/*
 * Draws the conveyor belt as a grid of tile objects. Awake creates one tile per cell from
 * preFoodBelt and places it from a fixed position table. init stores the game data and gives each
 * tile its sorting order. Each turn resets this object's position, pushes every cell's value from
 * data.belt to its tile and plays the conveyor animation. stop and restart pause the animation and
 * resume it at the saved time, and forward the same message to every tile. init must run before
 * turn, turnTrable, over or setFood, since those read data.
 */
using UnityEngine;

public class GameFoodBelt : MonoBehaviour {
	private MainDataGame data;

	// ベルトの
	private Vector3[,] POSITION_FOOD_BELT;
	// 一旦横に
	private Vector3 POSITION_INIT;

	/// <summary>
	/// ベルト部分の画像.
	/// </summary>
	public GameObject preFoodBelt;
	private GameObject[,] gFoodBelt;

	/// <summary>
	/// コンベアのアニメーション
	/// </summary>
	private string ANIME_NAME;
	private bool bAnime;
	private float sTime;

	void Awake() {
		// The table has 7 columns by 5 rows in local units. Moving one column adds 0.64 to x;
		// moving down one row moves x by -0.18 and y by -0.34, so the rows slant. Example: cell
		// [1,2] is (0.50 + 0.64 - 2*0.18, -0.50 - 2*0.34) = (0.78, -1.18).
		POSITION_FOOD_BELT = new Vector3[,] {
			{
				new Vector3( 0.50f, -0.50f, 0.0f),
				new Vector3( 0.32f, -0.84f, 0.0f),
				new Vector3( 0.14f, -1.18f, 0.0f),
				new Vector3(-0.04f, -1.52f, 0.0f),
				new Vector3(-0.22f, -1.86f, 0.0f)
			},
			{
				new Vector3( 1.14f, -0.50f, 0.0f),
				new Vector3( 0.96f, -0.84f, 0.0f),
				new Vector3( 0.78f, -1.18f, 0.0f),
				new Vector3( 0.60f, -1.52f, 0.0f),
				new Vector3( 0.42f, -1.86f, 0.0f)},
			{
				new Vector3( 1.78f, -0.50f, 0.0f),
				new Vector3( 1.60f, -0.84f, 0.0f),
				new Vector3( 1.42f, -1.18f, 0.0f),
				new Vector3( 1.24f, -1.52f, 0.0f),
				new Vector3( 1.06f, -1.86f, 0.0f)},
			{
				new Vector3( 2.42f, -0.50f, 0.0f),
				new Vector3( 2.24f, -0.84f, 0.0f),
				new Vector3( 2.06f, -1.18f, 0.0f),
				new Vector3( 1.88f, -1.52f, 0.0f),
				new Vector3( 1.70f, -1.86f, 0.0f)},
			{
				new Vector3( 3.06f, -0.50f, 0.0f),
				new Vector3( 2.88f, -0.84f, 0.0f),
				new Vector3( 2.70f, -1.18f, 0.0f),
				new Vector3( 2.52f, -1.52f, 0.0f),
				new Vector3( 2.34f, -1.86f, 0.0f)},
			{
				new Vector3( 3.70f, -0.50f, 0.0f),
				new Vector3( 3.52f, -0.84f, 0.0f),
				new Vector3( 3.34f, -1.18f, 0.0f),
				new Vector3( 3.16f, -1.52f, 0.0f),
				new Vector3( 2.98f, -1.86f, 0.0f)},
			{
				new Vector3( 4.34f, -0.50f, 0.0f),
				new Vector3( 4.16f, -0.84f, 0.0f),
				new Vector3( 3.98f, -1.18f, 0.0f),
				new Vector3( 3.80f, -1.52f, 0.0f),
				new Vector3( 3.62f, -1.86f, 0.0f)
			}
		};
		POSITION_INIT = new Vector3(1.23f, -3.28f, 0.0f);

		// FOOD_BELT_X and FOOD_BELT_Y must be at most 7 and 5, the table's sizes, or the position
		// lookup below goes out of range.
		gFoodBelt = new GameObject[GameConst.FOOD_BELT_X, GameConst.FOOD_BELT_Y];
		for(int i = 0; i < GameConst.FOOD_BELT_X; i++) {
			for(int j = 0; j < GameConst.FOOD_BELT_Y; j++) {
				gFoodBelt[i, j] = Instantiate(preFoodBelt) as GameObject;
				gFoodBelt[i, j].transform.parent = transform;
				gFoodBelt[i, j].transform.localPosition = POSITION_FOOD_BELT[i, j];
			}
		}

		// アニメーション
		ANIME_NAME = "game_food_belt";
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
		for(int i = 0; i < GameConst.FOOD_BELT_X; i++) {
			for(int j = 0; j < GameConst.FOOD_BELT_Y; j++) {
				// Gives each tile a distinct order. Each row down adds FOOD_BELT_X and each column
				// to the right adds 1, so i = 2, j = 1 gets ORDER_FOOD_BELT + 2 + FOOD_BELT_X and
				// lower rows draw above higher ones.
				gFoodBelt[i, j].SendMessage("setOrder", GameConst.ORDER_FOOD_BELT + i + j * GameConst.FOOD_BELT_X);
			}
		}
	}

	/***
	 * 描画.
	 ***/
	void turn() {
		// Posicion初期化
		transform.localPosition = POSITION_INIT;
		// 食べ物の画像
		setFood();
		// アニメーション
		CommonFunction.turnAnime(animation, ANIME_NAME);
	}

	/***
	 * 描画(机の上).
	 ***/
	void turnTrable() {
		// Posicion初期化
		transform.localPosition = POSITION_INIT;
		// 食べ物の画像
		setFood();
		// アニメーション
		if(data.scene == GameConst.GAME_TRABLE) {
			for(int i = 0; i < GameConst.FOOD_BELT_X; i++) {
				for(int j = 0; j < GameConst.FOOD_BELT_Y; j++) {
					gFoodBelt[i, j].SendMessage("turnTrable");
				}
			}
		}
	}

	/***
	 * Pause.
	 ***/
	void stop() {
		// The time is saved only while the animation runs, so restart resumes exactly where it
		// stopped and does nothing for an animation that had already finished.
		if(animation.IsPlaying(ANIME_NAME)) {
			bAnime = true;
			sTime = animation[ANIME_NAME].time;
			animation.Stop(ANIME_NAME);
		}
		for(int i = 0; i < GameConst.FOOD_BELT_X; i++) {
			for(int j = 0; j < GameConst.FOOD_BELT_Y; j++) {
				gFoodBelt[i, j].SendMessage("stop");
			}
		}
	}

	/***
	 * Resume.
	 ***/
	void restart() {
		if(bAnime) {
			bAnime = false;
			animation[ANIME_NAME].time = sTime;
			animation.Play(ANIME_NAME);
		}
		for(int i = 0; i < GameConst.FOOD_BELT_X; i++) {
			for(int j = 0; j < GameConst.FOOD_BELT_Y; j++) {
				gFoodBelt[i, j].SendMessage("restart");
			}
		}
	}

	/*
	 * For the end of the game.
	 */
	void over() {
		// 横にある状態に戻す
		transform.localPosition = POSITION_INIT;
		// 食べ物の画像
		setFood();
		// 元に戻す
		for(int i = 0; i < GameConst.FOOD_BELT_Y; i++) {
			for(int j = 0; j < GameConst.FOOD_BELT_X; j++) {
				gFoodBelt[j, i].transform.localPosition = POSITION_FOOD_BELT[j, i];
			}
		}
	}

	/***
	 * 食べ物の画像変更.
	 ***/
	void setFood() {
		for(int i = 0; i < GameConst.FOOD_BELT_X; i++) {
			for(int j = 0; j < GameConst.FOOD_BELT_Y; j++) {
				// Each tile gets the raw value of its own cell, so data.belt must have at least
				// FOOD_BELT_X by FOOD_BELT_Y entries.
				gFoodBelt[i, j].SendMessage("setImage", data.belt[i, j]);
			}
		}
	}
}
