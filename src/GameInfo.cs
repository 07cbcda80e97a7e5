/*
 * Relays game events to the info panel's seven named children, so callers send one message here
 * instead of addressing each part. Awake looks the children up once, init hands each part the data
 * it needs, and each later event goes only to the parts that react to it. Hover flags from the
 * caller become paired over/remove messages for the guide and speed buttons.
 */
using UnityEngine;

public class GameInfo : MonoBehaviour {

    GameObject gStage;
    GameObject gClear;
    GameObject gCookCombo;
    GameObject gScore;
    GameObject gTime;
    GameObject gGuide;
    GameObject gGuideSpeed;

    /// <summary>
    /// Every Find has to succeed; a missing child makes gameObject be read on null and Awake
    /// throws.
    /// </summary>
    void Awake () {
        gStage = transform.Find("GameStage").gameObject;
        gClear = transform.Find("GameClear").gameObject;
        gCookCombo = transform.Find("GameCookComboBonus").gameObject;
        gScore = transform.Find("GameScore").gameObject;
        gTime = transform.Find("GameTime").gameObject;
        gGuide = transform.Find("GameGuide").gameObject;
        gGuideSpeed = transform.Find("GameGuideSpeed").gameObject;
    }

    void Start () {
    }

    void Update () {
    }
    
    /**
     * 初期化
     */
    void init(MainDataGame d) {
        // GameStage gets only the stage number and the two guide parts get no argument, while the
        // other four get the whole MainDataGame.
        gStage.SendMessage("init",d.stage);
        gClear.SendMessage("init",d);
        gCookCombo.SendMessage("init",d);
        gScore.SendMessage("init",d);
        gTime.SendMessage("init",d);
        gGuide.SendMessage("init");
        gGuideSpeed.SendMessage("init");
    }
    
    /**
     * スコア更新
     */
    void sync() {
        gScore.SendMessage("sync");
    }

    /**
     * フードアニメーション（調理台）
     */
    void turn() {
        gScore.SendMessage("turn");
        gTime.SendMessage("turn");
    }
    
    /**
     * フードアニメーション（中断・調理台）
     */
    void turnHalf() {
        gCookCombo.SendMessage("turnHalf");
        gClear.SendMessage("turnHalf");
        gScore.SendMessage("turnHalf");
    }
    
   /**
    * 魔女バーのアニメーションを動かす
    */
    void turnTrable() {
        // The score still gets a plain turn here, while the timer gets its own turnTrable.
        gScore.SendMessage("turn");
        gTime.SendMessage("turnTrable");
    }

    /**
     * アニメーションを一時停止する
     */
    void stop() {
        gScore.SendMessage("stop");
        gTime.SendMessage("stop");
    }

    /**
     * アニメーションを再開する
     */
    void restart() {
        gScore.SendMessage("restart");
        gTime.SendMessage("restart");
    }

    /**
     * ゲーム終了時
     */
    void over() {
        // At game end the score gets one last turn and both guides reset to their normal look; the
        // timer gets nothing.
        gScore.SendMessage("turn");
        gGuide.SendMessage("over");
        gGuideSpeed.SendMessage("over");
    }

    /**
     * ゲーム終了後
     */
    void endAfter() {
        gGuide.SendMessage("endAfter");
    }



    /**
     * ガイドマウスが乗ったとき
     */
    void changeGuide(bool b) {
      // true sends the hover look and false the normal one.
      if (b) {
          gGuide.SendMessage("setMouseOver");
      } else {
          gGuide.SendMessage("setMouseRemove");
      }
    }

    /**
     * スピードマウスが通常速度に乗ったとき
     */
    void changeGuideSpeedNormal(bool b) {
      if (b) {
          gGuideSpeed.SendMessage("setMouseOverSpeedNormal");
      } else {
          gGuideSpeed.SendMessage("setMouseRemoveSpeedNormal");
      }
    }

    /**
     * スピードマウスが加速に乗ったとき
     */
    void changeGuideSpeedAccel(bool b) {
      if (b) {
          gGuideSpeed.SendMessage("setMouseOverSpeedAccel");
      } else {
          gGuideSpeed.SendMessage("setMouseRemoveSpeedAccel");
      }
    }

    /**
     * 通常スピードに設定
     */
    void setGuideSpeedNormal() {
        gGuideSpeed.SendMessage("setSpeedNormal");
    }

    /**
     * 加速スピードに設定
     */
    void setGuideSpeedAccel() {
        gGuideSpeed.SendMessage("setSpeedAccel");
    }
}
