/*
 * Builds a row of stock food slots from one prefab and drives them from the shared MainDataGame.
 * Awake lays the slots out as children, init stores the data and gives each slot a sorting order,
 * and later calls read data.stockcook to choose which slots get each message. Every call after
 * Awake reads data, so init must run first. The message names match the receivers in
 * GameFoodStockToCookData.
 */
using UnityEngine;

public class GameFoodStockToCook : MonoBehaviour {

    // ゲーム管理用データ構造体
    MainDataGame data;

    // 起動時に作成するフードオブジェクトの設置座標
    Vector3[] POSITION_FOOD_COOK;
    // 起動時に作成するフードオブジェクトのプレハブ
    public GameObject preFoodStockCook;
    // 起動時に作成するフードオブジェクト
    GameObject[] gFoodStockCook;
    
    /**
     * 起動時処理
     */
    void Awake () {
		// フードオブジェクトの設置座標
		POSITION_FOOD_COOK = new Vector3[GameConst.FOOD_STOCK];
		// １番目の設置座標
		POSITION_FOOD_COOK[0] = new Vector3(0.0f,0.0f,0.0f);

		// Slots sit 0.52 apart along x, so slot n lands at 0.52 × n; slot 5, for example, is at
		// 2.6.
		POSITION_FOOD_COOK[1] = new Vector3(0.52f,0.00f,0.0f);

		POSITION_FOOD_COOK[2] = new Vector3(1.04f,0.00f,0.0f);

		POSITION_FOOD_COOK[3] = new Vector3(1.56f,0.00f,0.0f);

		POSITION_FOOD_COOK[4] = new Vector3(2.08f,0.00f,0.0f);

		POSITION_FOOD_COOK[5] = new Vector3(2.6f,0.00f,0.0f);

		POSITION_FOOD_COOK[6] = new Vector3(3.12f,0.00f,0.0f);

		POSITION_FOOD_COOK[7] = new Vector3(3.64f,0.00f,0.0f);

		POSITION_FOOD_COOK[8] = new Vector3(4.16f,0.00f,0.0f);

		// Exactly ten positions are written whatever FOOD_STOCK is: a FOOD_STOCK below ten throws
		// here, and any slot past nine keeps Vector3.zero.
		POSITION_FOOD_COOK[9] = new Vector3(4.68f,0.00f,0.0f);
		
		// オブジェクトを作る
		gFoodStockCook = new GameObject[GameConst.FOOD_STOCK];
		for (int loop=0; loop<GameConst.FOOD_STOCK; loop++) {
			gFoodStockCook[loop] = Instantiate(preFoodStockCook) as GameObject;
			
			gFoodStockCook[loop].transform.parent = transform;
			gFoodStockCook[loop].transform.localPosition = POSITION_FOOD_COOK[loop];
		}
	}

    /**
     * 初期処理
     */
    void Start () {
    }

    /**
     * 定常処理
     */
    void Update () {
    }

    /**
     * 画面状態初期化
     */
    void init(MainDataGame d) {
        data = d;

        // ソートオーダー設定
        for (int loop=0; loop<GameConst.FOOD_STOCK; loop++){
            // Each slot gets ORDER_FOOD_STOCK_COOK plus its index, so with a base of 100 slot 3
            // sorts at 103, above slots 0 to 2.
            gFoodStockCook[loop].SendMessage("setOrder",(GameConst.ORDER_FOOD_STOCK_COOK + loop));
        }
    }
    
    /**
     * 食材をめくる
     */
    void turn() {
        // Images are refreshed for every slot, empty ones included, before animating, so a slot
        // that became FOOD_NONE still gets its new image; only occupied slots then get turn with
        // their StatusFood.
        setFood();
        for (int loop=0; loop<GameConst.FOOD_STOCK; loop++){
            if (data.stockcook[loop].food != GameConst.FOOD_NONE) {
                gFoodStockCook[loop].SendMessage("turn",data.stockcook[loop]);
            }
        }
    }
    
    /**
     * 食材を半分めくる
     */
    void turnHalf() {
        for (int loop=0; loop<GameConst.FOOD_STOCK; loop++){
            if (data.stockcook[loop].food != GameConst.FOOD_NONE) {
                gFoodStockCook[loop].SendMessage("turnHalf");
            }
        }
    }

    /**
     * アニメーションを一時停止する
     */
    void stop() {
        for (int loop=0; loop<GameConst.FOOD_STOCK; loop++){
            if (data.stockcook[loop].food != GameConst.FOOD_NONE) {
                gFoodStockCook[loop].SendMessage("stop",data.stockcook[loop]);
            }
        }
    }

    /**
     * アニメーションを再開する
     */
    void restart() {
        for (int loop=0; loop<GameConst.FOOD_STOCK; loop++){
            if (data.stockcook[loop].food != GameConst.FOOD_NONE) {
                gFoodStockCook[loop].SendMessage("restart",data.stockcook[loop]);
            }
        }
    }
    
   /**
    * フードの写真を変更する
    */
   void setFood() {
        for (int loop=0; loop<GameConst.FOOD_STOCK; loop++){
            gFoodStockCook[loop].SendMessage("setImage",data.stockcook[loop].food);
        }
    }
}
