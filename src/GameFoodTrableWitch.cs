using UnityEngine;

/// <summary>
/// Five witch trouble slots stepping down and left; slot indices 0..4 are also passed to the child
/// as the animation index.
/// </summary>
public class GameFoodTrableWitch : MonoBehaviour {

    // ゲーム管理用データ構造体
    MainDataGame data;

    // 起動時に作成するフードオブジェクトの設置座標
    Vector3[] POSITION_FOOD_TRABLE;
    // 起動時に作成するフードオブジェクトのプレハブ
    public GameObject preFoodTrable;
    // 起動時に作成するフードオブジェクト
    GameObject[] gFoodTrable;

    /**
     * init function reserved for Awake
     *
     * @access private
     * @param void
     * @return void
     */
    void Awake () {
		// フードオブジェクトの設置座標
		POSITION_FOOD_TRABLE = new Vector3[GameConst.FOOD_TRABLE];
		// １番目の設置座標
		POSITION_FOOD_TRABLE[0] = new Vector3(0.0f,0.0f,0.0f);
		// ２番目の設置座標
		POSITION_FOOD_TRABLE[1] = new Vector3(-0.18f,-0.84f,0.0f);
		// ３番目の設置座標
		POSITION_FOOD_TRABLE[2] = new Vector3(-0.36f,-1.18f,0.0f);
		// ４番目の設置座標
		POSITION_FOOD_TRABLE[3] = new Vector3(-0.54f,-1.52f,0.0f);
		// ５番目の設置座標
		POSITION_FOOD_TRABLE[4] = new Vector3(-0.72f,-1.86f,0.0f);
		
		// オブジェクトを作る
		gFoodTrable = new GameObject[GameConst.FOOD_TRABLE];
		for (int loop=0; loop<GameConst.FOOD_TRABLE; loop++) {
			gFoodTrable[loop] = Instantiate(preFoodTrable) as GameObject;
			
			gFoodTrable[loop].transform.parent = transform;
			gFoodTrable[loop].transform.localPosition = POSITION_FOOD_TRABLE[loop];
		}
	}

    /**
     * init function reserved for Start
     *
     * @access private
     * @param void
     * @return void
     */
    void Start () {
    }

    /**
     * function reserved for Update
     *
     * @access private
     * @param void
     * @return void
     */
    void Update () {
    }

    /**
     * 画面状態初期化
     */
    void init(MainDataGame d) {
        data = d;

        // ソートオーダー設定
        for (int loop=0; loop<GameConst.FOOD_TRABLE; loop++){
            // Orders step by 5 (1204, 1209, ... 1224), so lower slots draw over upper ones.
            gFoodTrable[loop].SendMessage("setOrder",(GameConst.ORDER_FOOD_TRABLE + (loop * 5)));
        }
    }
    
    /**
     * 食材をめくる
     */
    void turn() {
        // A normal turn only refreshes pictures; trouble slots are not animated by it.
        setFood();
    }
    /**
     * 魔女の食材をめくる
     */
    void turnTrable() {
        setFood();

        // In the GAME_TRABLE scene every occupied slot animates, with the trableClean slot taking the clean clip
        // and the rest the stay clip. In other scenes only the trableClean slot animates.
        if (data.scene == GameConst.GAME_TRABLE) {
            // 清掃位置と滞在位置のアニメーションを動かす。
            for (int loop=0; loop<GameConst.FOOD_TRABLE; loop++){
                if (data.trable[loop] != 0) {
                    if (loop == data.trableClean) {
                        gFoodTrable[loop].SendMessage("turnTrableClean",loop);
                    } else {
                        gFoodTrable[loop].SendMessage("turnTrableStay",loop);
                    }
                }
            }
        } else {
            // 清掃位置のみアニメーションを動かす。
            for (int loop=0; loop<GameConst.FOOD_TRABLE; loop++){
                if ((data.trable[loop] != 0) && (loop == data.trableClean)) {
                    // The child maps this index to clip (i - 1) + 10, so trableClean must be 1..4
                    // here; index 0 falls on a stay clip instead.
                    gFoodTrable[loop].SendMessage("turnTrableStayClean",loop);
                }
            }
        }
    }
    
    /**
     * アニメーションを一時停止する
     */
    void stop() {
        for (int loop=0; loop<GameConst.FOOD_TRABLE; loop++){
            if (data.trable[loop] != 0) {
                gFoodTrable[loop].SendMessage("stop");
            }
        }
    }

    /**
     * アニメーションを再開する
     */
    void restart() {
        for (int loop=0; loop<GameConst.FOOD_TRABLE; loop++){
            if (data.trable[loop] != 0) {
                gFoodTrable[loop].SendMessage("restart");
            }
        }
    }
    
    /**
     * ゲーム終了時の表示
     */
    void over() {
        setFood();
        
        // 状態をすべての食材に表示する。
        for (int loop=0; loop<GameConst.FOOD_TRABLE; loop++){
            if (data.trable[loop] != 0) {
                // At game end every occupied slot shows its stay clip, whatever the trableClean
                // value is.
                gFoodTrable[loop].SendMessage("turnTrableStay",loop);
            }
        }
    }
    
    /**
     * フードの写真を変更する
     */
    void setFood() {
        for (int loop=0; loop<GameConst.FOOD_TRABLE; loop++){
            gFoodTrable[loop].SendMessage("setImage",data.trable[loop]);
        }
    }
}
