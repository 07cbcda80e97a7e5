/*
 * Acts as a relay hub for the food display: Awake looks up thirteen named child objects, and each
 * message this object receives (init, gameStart, turn, turnTrable, turnHalf, stop, restart, over,
 * end, changeFood) is forwarded to some or all of them with SendMessage, in the order written.
 * Awake must run before any relay, since the fields stay null until then. The calls go by method
 * name, so each child's method must keep the exact name used here; with Unity's default
 * SendMessage options, a missing receiver is reported as an error. Several relays send different
 * messages to different children, so one child can get the plain turn while its neighbours get a
 * special one.
 */
using UnityEngine;

public class GameFood : MonoBehaviour {
	private GameObject gFoodNext;
	private GameObject gFoodNextTumble;
	private GameObject gFoodBelt;
	private GameObject gFoodStockToCook;
	private GameObject gFoodBeltToCook;
	private GameObject gFoodStock;
	private GameObject gFoodBeltToStock;
	private GameObject gFoodLost;
	private GameObject gFoodMiddle;
	private GameObject gFoodCookToMiddle;
	private GameObject gFoodMiddletoNext;
	private GameObject gFoodBlackCat;
	private GameObject gFoodTrable;

	void Awake() {
		// 自機の部分
		gFoodNext = transform.Find("FoodNext").gameObject;
		gFoodNextTumble = transform.Find("FoodNextTumble").gameObject;

		// ベルトコンベア
		gFoodBelt = transform.Find("FoodBelt").gameObject;
		gFoodStockToCook = transform.Find("FoodStockToCook").gameObject;
		gFoodBeltToCook = transform.Find("FoodBeltToCook").gameObject;
		gFoodStock = transform.Find("FoodStock").gameObject;
		gFoodBeltToStock = transform.Find("FoodBeltToStock").gameObject;
		gFoodLost = transform.Find("FoodLost").gameObject;
		gFoodMiddle = transform.Find("FoodMiddle").gameObject;
		gFoodCookToMiddle = transform.Find("FoodCookToMiddle").gameObject;
		gFoodMiddletoNext = transform.Find("FoodMiddleToNext").gameObject;

		// 魔女と黒猫
		gFoodBlackCat = transform.Find("FoodBlackCat").gameObject;
		gFoodTrable = transform.Find("FoodTrableWitch").gameObject;
	}

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}

	/***
	 * 初期化.
	 * 
	 * @param	d	勉強用データ.
	 ***/
	void init(MainDataGame d) {
		// Every child gets the same game data object, and several of them keep it as the source
		// that later turn, stop and restart calls read, so init must come before those calls.
		gFoodNext.SendMessage("init", d);
		gFoodNextTumble.SendMessage("init", d);
		gFoodBelt.SendMessage("init", d);
		gFoodStockToCook.SendMessage("init", d);
		gFoodBeltToCook.SendMessage("init", d);
		gFoodStock.SendMessage("init", d);
		gFoodBeltToStock.SendMessage("init", d);
		gFoodLost.SendMessage("init", d);
		gFoodMiddle.SendMessage("init", d);
		gFoodCookToMiddle.SendMessage("init", d);
		gFoodMiddletoNext.SendMessage("init", d);
		gFoodBlackCat.SendMessage("init", d);
		gFoodTrable.SendMessage("init", d);
	}

	/// <summary>
	/// Only these four children take part in gameStart and end. In the code below, the
	/// belt-to-stock items and the black cat use them to switch their LateUpdate position snapping
	/// on and off.
	/// </summary>
	void gameStart() {
		gFoodBeltToStock.SendMessage("gameStart");
		gFoodStock.SendMessage("gameStart");
		gFoodMiddle.SendMessage("gameStart");
		gFoodBlackCat.SendMessage("gameStart");
	}

	void turn() {
		gFoodNext.SendMessage("turn");
		gFoodNextTumble.SendMessage("turn");
		gFoodBelt.SendMessage("turn");
		gFoodStockToCook.SendMessage("turn");
		gFoodBeltToCook.SendMessage("turn");
		gFoodStock.SendMessage("turn");
		gFoodBeltToStock.SendMessage("turn");
		gFoodLost.SendMessage("turn");
		gFoodMiddle.SendMessage("turn");
		gFoodCookToMiddle.SendMessage("turn");
		gFoodMiddletoNext.SendMessage("turn");
		gFoodBlackCat.SendMessage("turn");
		gFoodTrable.SendMessage("turn");
	}

	/// <summary>
	/// Only gFoodNext, gFoodNextTumble, gFoodBelt, gFoodMiddletoNext and gFoodTrable receive
	/// turnTrable; the other eight get the normal turn so they still advance.
	/// </summary>
	void turnTrable() {
		gFoodNext.SendMessage("turnTrable");
		gFoodNextTumble.SendMessage("turnTrable");
		gFoodBelt.SendMessage("turnTrable");
		gFoodStockToCook.SendMessage("turn");
		gFoodBeltToCook.SendMessage("turn");
		gFoodStock.SendMessage("turn");
		gFoodBeltToStock.SendMessage("turn");
		gFoodLost.SendMessage("turn");
		gFoodMiddle.SendMessage("turn");
		gFoodCookToMiddle.SendMessage("turn");
		gFoodMiddletoNext.SendMessage("turnTrable");
		gFoodBlackCat.SendMessage("turn");
		gFoodTrable.SendMessage("turnTrable");
	}

	/// <summary>
	/// Only gFoodStockToCook and gFoodBeltToCook get turnHalf. In the belt-to-cook code below, it
	/// swaps each occupied slot's image to food value 0.
	/// </summary>
	void turnHalf() {
		gFoodStockToCook.SendMessage("turnHalf");
		gFoodBeltToCook.SendMessage("turnHalf");
	}

	void stop() {
		gFoodNext.SendMessage("stop");
		gFoodNextTumble.SendMessage("stop");
		gFoodBelt.SendMessage("stop");
		gFoodStockToCook.SendMessage("stop");
		gFoodBeltToCook.SendMessage("stop");
		gFoodStock.SendMessage("stop");
		gFoodBeltToStock.SendMessage("stop");
		gFoodLost.SendMessage("stop");
		gFoodMiddle.SendMessage("stop");
		gFoodCookToMiddle.SendMessage("stop");
		gFoodMiddletoNext.SendMessage("stop");
		gFoodBlackCat.SendMessage("stop");
		gFoodTrable.SendMessage("stop");
	}

	void restart() {
		gFoodNext.SendMessage("restart");
		gFoodNextTumble.SendMessage("restart");
		gFoodBelt.SendMessage("restart");
		gFoodStockToCook.SendMessage("restart");
		gFoodBeltToCook.SendMessage("restart");
		gFoodStock.SendMessage("restart");
		gFoodBeltToStock.SendMessage("restart");
		gFoodLost.SendMessage("restart");
		gFoodMiddle.SendMessage("restart");
		gFoodCookToMiddle.SendMessage("restart");
		gFoodMiddletoNext.SendMessage("restart");
		gFoodBlackCat.SendMessage("restart");
		gFoodTrable.SendMessage("restart");
	}

	/// <summary>
	/// Six children get over (gFoodNext, gFoodNextTumble, gFoodBelt, gFoodMiddle,
	/// gFoodMiddletoNext, gFoodTrable); the other seven are advanced with one more normal turn.
	/// </summary>
	void over() {
		gFoodNext.SendMessage("over");
		gFoodNextTumble.SendMessage("over");
		gFoodBelt.SendMessage("over");
		gFoodStockToCook.SendMessage("turn");
		gFoodBeltToCook.SendMessage("turn");
		gFoodStock.SendMessage("turn");
		gFoodBeltToStock.SendMessage("turn");
		gFoodLost.SendMessage("turn");
		gFoodMiddle.SendMessage("over");
		gFoodCookToMiddle.SendMessage("turn");
		gFoodMiddletoNext.SendMessage("over");
		gFoodBlackCat.SendMessage("turn");
		gFoodTrable.SendMessage("over");
	}

	void end() {
		gFoodBeltToStock.SendMessage("end");
		gFoodStock.SendMessage("end");
		gFoodMiddle.SendMessage("end");
		gFoodBlackCat.SendMessage("end");
	}

	// ベルトに表示されている食べ物を変更する
	void changeFood() {
		// Refreshes only the belt tile images from the current data. Unlike turn, it does not
		// reset the belt's position or start its animation.
		gFoodBelt.SendMessage("setFood");
	}
}
