/*
 * Wraps one food sprite child and plays its cooking clips on this object's own Animation
 * component. The clip comes from a 10×4 name table indexed by a StatusFood's current and card, and
 * stop and restart keep a paused flag and saved time per table cell so a halted clip can resume
 * where it was. Image and sorting-order calls are forwarded to the child.
 */
using UnityEngine;

public class GameFoodStockToCookData : MonoBehaviour {
    // 起動時に作成するフードオブジェクト
    public GameObject preFoodData;
    GameObject gFoodData;

    // アニメーション名
    string[,] ANIME_NAME;
    bool[,] bAnime;    // アニメーション中断フラグ
    float[,] sTime;    // 中断時間
    
    /**
     * 起動時処理
     */
    void Awake () {
        //オブジェクトを作る
        gFoodData = Instantiate(preFoodData) as GameObject;
        // The child is placed at this object's origin, so its sprite sits exactly on the slot
        // position the parent row gave this object.
        gFoodData.transform.parent = transform;
        gFoodData.transform.localPosition = Vector3.zero;

        // アニメーション割り当て
        ANIME_NAME = new string[,]{
            {"game_food_cook11","game_food_cook12","game_food_cook13","game_food_cook14"},
            {"game_food_cook21","game_food_cook22","game_food_cook23","game_food_cook24"},
            {"game_food_cook31","game_food_cook32","game_food_cook33","game_food_cook34"},
            {"game_food_cook41","game_food_cook42","game_food_cook43","game_food_cook44"},
            {"game_food_cook51","game_food_cook52","game_food_cook53","game_food_cook54"},
            {"game_food_cook61","game_food_cook62","game_food_cook63","game_food_cook64"},
            {"game_food_cook71","game_food_cook72","game_food_cook73","game_food_cook74"},
            {"game_food_cook81","game_food_cook82","game_food_cook83","game_food_cook84"},
            {"game_food_cook91","game_food_cook92","game_food_cook93","game_food_cook94"},
            {"game_food_cook01","game_food_cook02","game_food_cook03","game_food_cook04"}
        };
        
        bAnime = new bool[GameConst.FOOD_STOCK,4];
        sTime = new float[GameConst.FOOD_STOCK,4];
        for (int i=0; i<GameConst.FOOD_STOCK; i++) {
            for (int j=0; j<4; j++) {
                bAnime[i,j] = false;
                sTime[i,j] = 0.0f;
            }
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
     * レイヤー設定
     */
    void setOrder(int order) {
        // Sorting order goes to the child's renderer, since the child is what draws the food.
        gFoodData.renderer.sortingOrder = order;
    }
    
    /**
     * フードアニメーション（調理台）
     */
    void turn(StatusFood f) {
        // Row is f.current and column f.card: current 2 with card 1 selects game_food_cook32.
        CommonFunction.turnAnime(animation, ANIME_NAME[f.current,f.card]);
    }

    /**
     * フードアニメーション（中断・調理台）
     */
    void turnHalf() {
        setImage(0);
    }
    
    /**
     * アニメーションを一時停止する
     */
    void stop(StatusFood f) {
        // Only a clip that is playing gets recorded, so stopping an idle slot leaves its flag
        // false and a later restart does nothing; restart must receive the same current and card
        // to find the flag.
        if(animation.IsPlaying(ANIME_NAME[f.current,f.card])) {
            bAnime[f.current,f.card] = true;
            sTime[f.current,f.card] = animation[ANIME_NAME[f.current,f.card]].time;
            // The time is read before Stop, because stopping a legacy Animation clip rewinds it.
            animation.Stop(ANIME_NAME[f.current,f.card]);
        }
    }

    /**
     * アニメーションを再開する
     */
    void restart(StatusFood f) {
        if(bAnime[f.current,f.card]) {
            bAnime[f.current,f.card] = false;
            // Setting the saved time before Play makes the clip continue from the pause point
            // instead of its first frame.
            animation[ANIME_NAME[f.current,f.card]].time = sTime[f.current,f.card];
            animation.Play(ANIME_NAME[f.current,f.card]);
        }
    }
    
    /**
     * イメージを設定する
     */
    void setImage(int i) {
        gFoodData.SendMessage("setImage",i);
    }
}
