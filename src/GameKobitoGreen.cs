/*
 * Draws the next-in-line kobito with a sweat child and runs its entry, turn, tumble, appear and
 * sleep clips on this object's Animation component. Start turns three position offsets into local
 * positions, and setImageData uses them to move the kobito for the tumble, glad and normal poses
 * while also showing, hiding or turning the sweat. The stage from init decides which sleep images
 * are shown. stop and restart pause and resume clips with a saved time per clip, and over and end
 * set a final image with the sweat hidden.
 */
using UnityEngine;

public class GameKobitoGreen : ImageMonoBehaviour {

    // 定数
    const int ANIME_START = 0;
    const int ANIME_TURN = 1;
    const int ANIME_TUMBLE = 2;
    const int ANIME_ON = 3;
    const int ANIME_SLEEP = 4;

    const int KOBITO_NORMAL = 0;
    const int KOBITO_TUMBLE = 17;
    const int KOBITO_CRY_L = 16;
    const int KOBITO_CRY_R = 8;
    const int KOBITO_GRAD = 9;
    const int KOBITO_SLEEP_START = 18;
    const int KOBITO_SLEEP_END = 21;
    const int KOBITO_LEFT_START = 10;
    const int KOBITO_LEFT_END = 15;
    const int KOBITO_RIGHT_START = 0;
    const int KOBITO_RIGHT_END = 7;

    Vector3 POSITION_TUMBLE;
    Vector3 POSITION_GRAD;
    Vector3 POSITION_INIT;
    
    //　起動時に作る汗オブジェクト
    public GameObject preKobitoSweat;
    GameObject gKobitoSweat;

    // 小人アニメーション名
    string[] ANIME_KOBITO;
    bool[] bAnime;    // アニメーション中断フラグ
    float[] sTime;    // 中断時間

    // ステージ
    int stage;
    // 乱数
    int iRand;
    
    void Awake () {
        base.Awake();

        gKobitoSweat = Instantiate(preKobitoSweat) as GameObject;
        gKobitoSweat.transform.parent = transform;
        gKobitoSweat.transform.localPosition = Vector3.zero;
        
        POSITION_TUMBLE = new Vector3(-0.23f,-0.15f,0.0f);
        POSITION_GRAD = new Vector3(-0.03f,0.0f,0.0f);
        POSITION_INIT = new Vector3(0.0f,0.0f,0.0f);
        
        // バッファ作成
        ANIME_KOBITO = new string[]{"game_kobito_next_start","game_kobito_next_turn","game_kobito_next_tumble","game_kobito_next_on","game_kobito_next_sleep"};
        bAnime = new bool[ANIME_KOBITO.Length];
        sTime = new float[ANIME_KOBITO.Length];
        
        // 中断状態と中断時間をゼロ設定
        for (int loop=0; loop<ANIME_KOBITO.Length; loop++) {
            bAnime[loop] = false;
            sTime[loop] = 0.0f;
        }
    }

    void Start () {
        // Each offset gets the object's placement added, so they become local positions; at (1, 2,
        // 0) POSITION_TUMBLE becomes (0.77, 1.85, 0) and POSITION_INIT becomes (1, 2, 0). A move
        // of this object after Start is not reflected.
        POSITION_TUMBLE.x += transform.localPosition.x;
        POSITION_TUMBLE.y += transform.localPosition.y;
        POSITION_TUMBLE.z += transform.localPosition.z;
        POSITION_GRAD.x += transform.localPosition.x;
        POSITION_GRAD.y += transform.localPosition.y;
        POSITION_GRAD.z += transform.localPosition.z;
        POSITION_INIT.x += transform.localPosition.x;
        POSITION_INIT.y += transform.localPosition.y;
        POSITION_INIT.z += transform.localPosition.z;
    }
    
    void Update () {
    }

    /**
     * 画面状態初期化
     */
    void init(int s) {
        stage = s;
        gKobitoSweat.SendMessage("init");
    }

    /**
     * 小人が入ったり出たりする
     */
    void start() {
        animation.Play(ANIME_KOBITO[ANIME_START]);
    }
    
    /**
     * 小人をめくる
     */
    void turnNext() {
        CommonFunction.turnAnime(animation, ANIME_KOBITO[ANIME_TURN]);
    }

    /**
     * 小人が水をこぼす
     */
    void turnNextTumble() {
        CommonFunction.turnAnime(animation, ANIME_KOBITO[ANIME_TUMBLE]);
    }
    
    /**
     * 小人が出現する
     */
    void turnNextOn() {
        CommonFunction.turnAnime(animation, ANIME_KOBITO[ANIME_ON]);
    }

    /**
     * 小人が待機する時に、一定の確率で眠る
     */
    void turnNextStay() {
        // Integer Random.Range excludes the upper bound, giving 0 to 99, so a
        // PERCENT_KOBITO_NEXT_SLEEP of 30 sleeps on 30 of the 100 values, a 30% chance.
        iRand = Random.Range(0, 100);
        if (iRand < GameConst.PERCENT_KOBITO_NEXT_SLEEP) {
            CommonFunction.turnAnime(animation, ANIME_KOBITO[ANIME_SLEEP]);
        } else {
            setImageData(KOBITO_NORMAL);
        }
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
    void turnTrable() {
        // 通常のイメージに固定する
        setImageData(KOBITO_NORMAL);
        // 汗にも魔女の処理を通知する
        gKobitoSweat.SendMessage("turnTrableSweat");
    }

    /**
     * アニメーションを一時停止する
     */
    void stop() {
        // The loop starts at 1, so the entry clip at index 0 is left running by stop and never
        // replayed by restart.
        for (int loop=1; loop<ANIME_KOBITO.Length; loop++){
            if(animation.IsPlaying(ANIME_KOBITO[loop])) {
                bAnime[loop] = true;
                sTime[loop] = animation[ANIME_KOBITO[loop]].time;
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
        for (int loop=1; loop<ANIME_KOBITO.Length; loop++){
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
     * ゲーム終了時の表示
     */
    void over() {
        // setImageData turns the sweat back on, so it has to be hidden after the image is set.
        setImageData(KOBITO_NORMAL);
        // ゲーム終了時には小人の汗は表示しない
        gKobitoSweat.renderer.enabled = false;
    }

    /**
     * 終了方法を指定して終了時の処理を行う
     */
    void end(int e) {
        // Clear and over-clear show the glad image, failure shows crying, and any other value keeps the
        // current image. The sweat is hidden in every case.
        switch (e) {
        case CommonData.END_RESULT_CLEAR:
        case CommonData.END_RESULT_OVER_CLEAR:
            // 喜ぶ
            setImageData(KOBITO_GRAD);
            break;
        case CommonData.END_RESULT_FAILURE:
            // 泣く
            setImageData(KOBITO_CRY_R);
            break;
        default:
            break;
        }
        // 汗は表示しない
        gKobitoSweat.renderer.enabled = false;
    }

    /**
     * イメージを設定する
     */
    void setImageData(int i) {
        // ステージ5以降は眠りのイメージを切り替える
        if((stage >= 5) && (i >= KOBITO_SLEEP_START && i <= KOBITO_SLEEP_END)){
            // From stage 5 the sleep images shift by four, so at stage 6 image 19 is shown as 23;
            // the branches below still test the original index.
            setImage(i + 4);
        } else {
            setImage(i);
        }
        // Every call shows the sweat first, and the branches below hide it again for tumble,
        // crying left and sleep.
        if (!gKobitoSweat.renderer.enabled) {
            gKobitoSweat.renderer.enabled = true;
        }
        
        // Exact poses are tested before the ranges; crying right (8) falls in no branch, so it
        // keeps the current position and sweat direction.
        if (i == KOBITO_TUMBLE) {
            transform.localPosition = POSITION_TUMBLE;
            gKobitoSweat.renderer.enabled = false;
        } else if (i == KOBITO_CRY_L) {
            transform.localPosition = POSITION_INIT;
            gKobitoSweat.renderer.enabled = false;
        } else if (i == KOBITO_GRAD) {
            transform.localPosition = POSITION_GRAD;
        } else if (i >= KOBITO_SLEEP_START && i <= KOBITO_SLEEP_END) {
            // Sleep hides the sweat but leaves the position as it is.
            gKobitoSweat.renderer.enabled = false;
        } else if (i >= KOBITO_LEFT_START && i <= KOBITO_LEFT_END) {
            transform.localPosition = POSITION_INIT;
            // Left and right poses return to the start position and turn the sweat to match.
            gKobitoSweat.SendMessage("setDirect",GameConst.KOBITO_DIRECT_L);
        } else if (i >= KOBITO_RIGHT_START && i <= KOBITO_RIGHT_END) {
            transform.localPosition = POSITION_INIT;
            gKobitoSweat.SendMessage("setDirect",GameConst.KOBITO_DIRECT_R);
        }
    }

}
