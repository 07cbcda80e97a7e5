/*
 * Wraps one witch-table food sprite child and plays witch clips on this object's Animation
 * component, picking each clip from a flat table of fourteen names by slot index. Each turn method
 * maps a slot to its own block of the table, and stop and restart pause and resume whichever of
 * the fourteen clips are playing.
 */
using UnityEngine;

public class GameFoodTrableWitchData : MonoBehaviour {

    // 起動時に作成するフードオブジェクト
    public GameObject preFoodData;
    GameObject gFoodData;
    
    // アニメーション名
    string[] ANIME_NAME;
    bool[] bAnime;    // アニメーション中断フラグ
    float[] sTime;    // 中断時間
    
    void Awake () {
        //オブジェクトを作る
        gFoodData = Instantiate(preFoodData) as GameObject;
        gFoodData.transform.parent = transform;
        gFoodData.transform.localPosition = new Vector3(0.0f,0.5f,0.0f);
        
        // アニメーション割り当て
        ANIME_NAME = new string[]{
            "game_food_witch_clean1","game_food_witch_clean2","game_food_witch_clean3","game_food_witch_clean4","game_food_witch_clean5",
            "game_food_witch_stay1","game_food_witch_stay2","game_food_witch_stay3","game_food_witch_stay4","game_food_witch_stay5",
            "game_food_witch_stay_clean2","game_food_witch_stay_clean3","game_food_witch_stay_clean4","game_food_witch_stay_clean5"
        };

        // The fourteen must match the name count, since stop and restart walk fixed indices 0 to
        // 13.
        bAnime = new bool[14];
        sTime = new float[14];
        for (int i=0; i<14; i++) {
            bAnime[i] = false;
            sTime[i] = 0.0f;
        }
    }

    void Start () {
    }
    
    void Update () {
    }
    
    /**
     * レイヤー設定
     */
    void setOrder(int order) {
        gFoodData.renderer.sortingOrder = order;
    }
    
    /**
     * フードアニメーション（清掃位置・調理台）
     */
    void turnTrableClean(int i) {
        CommonFunction.turnAnime(animation, ANIME_NAME[i]);
    }

    /**
     * フードアニメーション（滞在位置・調理台）
     */
    void turnTrableStay(int i) {
        // Stay clips follow the five clean clips, so slot 2 plays entry 7, game_food_witch_stay3.
        CommonFunction.turnAnime(animation, ANIME_NAME[(i + 5)]);
    }

    /**
     * フードアニメーション（滞在清掃位置・調理台）
     */
    void turnTrableStayClean(int i) {
        // Stay-clean clips begin at entry 10 with slot 1, so slots 1 to 4 map to entries 10 to 13;
        // slot 3 plays entry 12, game_food_witch_stay_clean4.
        CommonFunction.turnAnime(animation, ANIME_NAME[(i - 1) + 10]);
    }

    /**
     * アニメーションを一時停止する
     */
    void stop() {
        // With no slot argument, stop checks all fourteen clips and records each one that is
        // playing.
        for (int loop=0; loop<14; loop++){
            if(animation.IsPlaying(ANIME_NAME[loop])) {
                bAnime[loop] = true;
                sTime[loop] = animation[ANIME_NAME[loop]].time;
                animation.Stop(ANIME_NAME[loop]);
            }
        }
    }

    /**
     * アニメーションを再開する
     */
    void restart() {
        for (int loop=0; loop<14; loop++){
            if(bAnime[loop]) {
                bAnime[loop] = false;
                animation[ANIME_NAME[loop]].time = sTime[loop];
                animation.Play(ANIME_NAME[loop]);
            }
        }
    }
    
    /**
     * イメージを設定する
     */
    void setImage(int i) {
        gFoodData.SendMessage("setImage",i);
    }
}
