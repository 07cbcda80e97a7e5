using UnityEngine;

/// <summary>
/// Normal and accelerated speed buttons. Image 0 is idle, 1 is hovered and 2 is selected.
/// </summary>
public class GameGuideSpeed : MonoBehaviour {

    GameObject gSpeedAccel;
    GameObject gSpeedNormal;

    void Awake () {
        gSpeedNormal = transform.Find("SpeedNormal").gameObject;
        gSpeedAccel = transform.Find("SpeedAccel").gameObject;
    }

    void Start () {
    }

    void Update () {
    }

    /**
     * 初期化
     */
    void init() {
        // The game starts at normal speed, so normal shows selected and accel shows idle.
        gSpeedNormal.SendMessage("setImage",2);
        gSpeedAccel.SendMessage("setImage",0);
    }


    /**
     * マウスが通常速度に乗ったとき
     */
    void setMouseOverSpeedNormal() {
        gSpeedNormal.SendMessage("setImage",1);
    }

    /**
     * マウスが加速に乗ったとき
     */
    void setMouseOverSpeedAccel() {
        gSpeedAccel.SendMessage("setImage",1);
    }

    /**
     * マウスが外れたとき
     */
    void setMouseRemoveSpeedNormal() {
        // Leaving a button always sets idle (0), even if that button was the selected one.
        gSpeedNormal.SendMessage("setImage",0);
    }

    /**
     * マウスが外れたとき
     */
    void setMouseRemoveSpeedAccel() {
        gSpeedAccel.SendMessage("setImage",0);
    }

    /**
     * 通常スピードに設定
     */
    void setSpeedNormal() {
        gSpeedNormal.SendMessage("setImage",2);
        gSpeedAccel.SendMessage("setImage",0);
    }

    /**
     * 加速スピードに設定
     */
    void setSpeedAccel() {
        gSpeedNormal.SendMessage("setImage",0);
        gSpeedAccel.SendMessage("setImage",2);
    }

    /**
     * ゲーム終了時
     */
    void over() {
        // At game end the display returns to normal speed as selected.
        gSpeedNormal.SendMessage("setImage",2);
        gSpeedAccel.SendMessage("setImage",0);
    }
}
