/*
 * Relays game events to the five kobito children and feeds them values from MainDataGame. data is
 * null after Awake and set only by init, so init must come before turn, turnTrable, over or end,
 * which all read it. Each event reaches only the children that handle it, while stop and restart
 * go to all five.
 */
using UnityEngine;

public class GameKobito : MonoBehaviour {

    MainDataGame data;
    GameObject gKobitoNext;
    GameObject gKobitoNextTumble;
    GameObject gKobitoMiddle;
    GameObject gKobitoLost;
    GameObject gKobitoTrable;

    void Awake () {
        data = null;
        gKobitoNext = transform.Find("KobitoNext").gameObject;
        gKobitoNextTumble = transform.Find("KobitoNextTumble").gameObject;
        gKobitoMiddle = transform.Find("KobitoMiddle").gameObject;
        gKobitoLost = transform.Find("KobitoLost").gameObject;
        gKobitoTrable = transform.Find("KobitoTrable").gameObject;
    }

    void Start () {
    }

    void Update () {
    }

    /**
     * 初期化
     */
    void init(MainDataGame d) {
        data = d;
        // KobitoNextTumble gets no init, KobitoLost gets only data.lost and KobitoTrable gets no
        // argument.
        gKobitoNext.SendMessage("init",data);
        gKobitoMiddle.SendMessage("init",data);
        gKobitoLost.SendMessage("init",data.lost);
        gKobitoTrable.SendMessage("init");
    }
    /**
     * 小人が入ったり出たりする
     */
    void start() {
        gKobitoNext.SendMessage("start");
        gKobitoMiddle.SendMessage("start");
    }
    
    /**
     * 小人をめくる
     */
    void turn() {
        // Each child gets the current data.time; KobitoTrable is left out of the normal turn.
        gKobitoNext.SendMessage("turn",data.time);
        gKobitoNextTumble.SendMessage("turn",data.time);
        gKobitoMiddle.SendMessage("turn",data.time);
        gKobitoLost.SendMessage("turn",data.time);
    }

    /**
     * 魔女の小人をめくる
     */
    void turnTrable() {
        gKobitoNext.SendMessage("turnTrable");
        gKobitoMiddle.SendMessage("turnTrable");
        // KobitoLost keeps its normal turn with the time even during the witch turn, while
        // KobitoNextTumble gets nothing.
        gKobitoLost.SendMessage("turn",data.time);
        gKobitoTrable.SendMessage("turnTrable");
    }

    /**
     * アニメーションを一時停止する
     */
    void stop() {
        gKobitoNext.SendMessage("stop");
        gKobitoNextTumble.SendMessage("stop");
        gKobitoMiddle.SendMessage("stop");
        gKobitoLost.SendMessage("stop");
        gKobitoTrable.SendMessage("stop");
    }

    /**
     * アニメーションを再開する
     */
    void restart() {
        gKobitoNext.SendMessage("restart");
        gKobitoNextTumble.SendMessage("restart");
        gKobitoMiddle.SendMessage("restart");
        gKobitoLost.SendMessage("restart");
        gKobitoTrable.SendMessage("restart");
    }

    /**
     * ゲーム終了時の表示
     */
    void over() {
        gKobitoNext.SendMessage("over");
        gKobitoMiddle.SendMessage("over");
        gKobitoLost.SendMessage("turn",data.time);
    }

    /**
     * ゲーム終了時の表示
     */
    void end() {
        // data.endresult is passed on so each child can choose its ending look.
        gKobitoNext.SendMessage("end",data.endresult);
        gKobitoMiddle.SendMessage("end",data.endresult);
    }
}
