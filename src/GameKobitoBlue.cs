/*
 * Draws one kobito sprite with a sweat child and plays a turn clip and a witch clip on its
 * Animation component. Pausing and resuming work clip by clip through a flag and saved time, and
 * the sweat is paused or resumed along with them. setImageData sets the image and tells the sweat
 * which way the kobito faces, and setEnabled hides both together.
 */
using UnityEngine;

public class GameKobitoBlue : ImageMonoBehaviour {

    // 定数
    const int ANIME_TURN = 0;
    const int ANIME_TRABLE = 1;
    
    const int KOBITO_LEFT_START = 8;
    const int KOBITO_LEFT_END = 13;
    const int KOBITO_RIGHT_START = 0;
    const int KOBITO_RIGHT_END = 7;
    const int KOBITO_FRONT_START = 14;
    const int KOBITO_FRONT_END = 16;

    //　起動時に作る汗オブジェクト
    public GameObject preKobitoSweat;
    GameObject gKobitoSweat;

    // 小人アニメーション名
    string[] ANIME_KOBITO;
    bool[] bAnime;    // アニメーション中断フラグ
    float[] sTime;    // 中断時間

    void Awake () {
        base.Awake();

        // The sweat child sits on this object's origin, so it moves with the kobito.
        gKobitoSweat = Instantiate(preKobitoSweat) as GameObject;
        gKobitoSweat.transform.parent = transform;
        gKobitoSweat.transform.localPosition = Vector3.zero;
        
        // バッファ作成
        ANIME_KOBITO = new string[]{"game_kobito_lost_turn","game_kobito_trable"};
        // Flags and times are sized from the name list, so adding a clip name needs no other size
        // change.
        bAnime = new bool[ANIME_KOBITO.Length];
        sTime = new float[ANIME_KOBITO.Length];
        
        // 中断状態と中断時間をゼロ設定
        for (int loop=0; loop<ANIME_KOBITO.Length; loop++) {
            bAnime[loop] = false;
            sTime[loop] = 0.0f;
        }
    }

    void Start () {
    }
    
    void Update () {
    }
    
    /**
     * 画面状態初期化
     */
    void init() {
        gKobitoSweat.SendMessage("init");
    }
    
    /**
     * 小人をめくる
     */
    void turn() {
        CommonFunction.turnAnime(animation, ANIME_KOBITO[ANIME_TURN]);
    }
    
    /**
     * 汗を拭く
     */
    void turnSweat(int time) {
        gKobitoSweat.SendMessage("turnSweat",time);
    }

    /**
     * 魔女の小人をめくる
     */
    void turnTrableClean() {
        CommonFunction.turnAnime(animation, ANIME_KOBITO[ANIME_TRABLE]);
        // 汗にも魔女の処理を通知する
        gKobitoSweat.SendMessage("turnTrableSweat");
    }

    /**
     * アニメーションを一時停止する
     */
    void stop() {
        for (int loop=0; loop<ANIME_KOBITO.Length; loop++){
            if(animation.IsPlaying(ANIME_KOBITO[loop])) {
                bAnime[loop] = true;
                sTime[loop] = animation[ANIME_KOBITO[loop]].time;
                // The time is read before Stop, because stopping a legacy Animation clip rewinds
                // it.
                animation.Stop(ANIME_KOBITO[loop]);
            }
        }
        
        // 小人アニメーションの停止と同時に、汗を一時停止しておく
        gKobitoSweat.SendMessage("stop");
    }

    /**
     * アニメーションを再開する
     */
    void restart() {
        for (int loop=0; loop<ANIME_KOBITO.Length; loop++){
            if(bAnime[loop]) {
                bAnime[loop] = false;
                animation[ANIME_KOBITO[loop]].time = sTime[loop];
                animation.Play(ANIME_KOBITO[loop]);
            }
        }
        
        // 小人アニメーションの停止と同時に、汗を再開しておく
        gKobitoSweat.SendMessage("restart");
    }
    
    /**
     * イメージを設定する
     */
    void setImageData(int i) {
        setImage(i);
        
        // Images 0–7 face right, 8–13 left and 14–16 front; image 10, for example, sends
        // KOBITO_DIRECT_L. Any other index changes the image but leaves the sweat's direction as
        // it was.
        if (i >= KOBITO_LEFT_START && i <= KOBITO_LEFT_END) {
            gKobitoSweat.SendMessage("setDirect",GameConst.KOBITO_DIRECT_L);
        } else if (i >= KOBITO_RIGHT_START && i <= KOBITO_RIGHT_END) {
            gKobitoSweat.SendMessage("setDirect",GameConst.KOBITO_DIRECT_R);
        } else if (i >= KOBITO_FRONT_START && i <= KOBITO_FRONT_END) {
            gKobitoSweat.SendMessage("setDirect",GameConst.KOBITO_DIRECT_F);
        }
    }
    
    /**
     * 有効無効を判定する
     */
    void setEnabled(bool b) {
        renderer.enabled = b;
        // Only disabling clears the sweat; enabling shows the kobito again without bringing any
        // sweat back.
        if (!b) {
            gKobitoSweat.SendMessage("clearSweat");
        }
    }

}
