/*
 * Keeps the SpeedNormal and SpeedAccel children in the right look by sending each setImage with
 * SPEED_SELECT, SPEED_OVER or SPEED_NONE. init and over both select normal speed, the setSpeed
 * calls move the selection, and hover calls touch only the button under the mouse.
 */
using UnityEngine;

public class GameGuideSpeed : MonoBehaviour {

    GameObject gSpeedAccel;
    GameObject gSpeedNormal;

    void Awake () {
        // Transform.Find returns null for a missing child, so reading gameObject then throws and
        // Awake fails.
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
        gSpeedNormal.SendMessage("setImage",GameConst.SPEED_SELECT);
        gSpeedAccel.SendMessage("setImage",GameConst.SPEED_NONE);
    }


    /**
     * マウスが通常速度に乗ったとき
     */
    void setMouseOverSpeedNormal() {
        gSpeedNormal.SendMessage("setImage",GameConst.SPEED_OVER);
    }

    /**
     * マウスが加速に乗ったとき
     */
    void setMouseOverSpeedAccel() {
        gSpeedAccel.SendMessage("setImage",GameConst.SPEED_OVER);
    }

    /**
     * マウスが外れたとき
     */
    void setMouseRemoveSpeedNormal() {
        // Removing the mouse sets SPEED_NONE even on the selected button; its selected look comes
        // back only through init, over or a setSpeed call.
        gSpeedNormal.SendMessage("setImage",GameConst.SPEED_NONE);
    }

    /**
     * マウスが外れたとき
     */
    void setMouseRemoveSpeedAccel() {
        gSpeedAccel.SendMessage("setImage",GameConst.SPEED_NONE);
    }

    /**
     * 通常スピードに設定
     */
    void setSpeedNormal() {
        gSpeedNormal.SendMessage("setImage",GameConst.SPEED_SELECT);
        gSpeedAccel.SendMessage("setImage",GameConst.SPEED_NONE);
    }

    /**
     * 加速スピードに設定
     */
    void setSpeedAccel() {
        gSpeedNormal.SendMessage("setImage",GameConst.SPEED_NONE);
        gSpeedAccel.SendMessage("setImage",GameConst.SPEED_SELECT);
    }

    /**
     * ゲーム終了時
     */
    void over() {
        gSpeedNormal.SendMessage("setImage",GameConst.SPEED_SELECT);
        gSpeedAccel.SendMessage("setImage",GameConst.SPEED_NONE);
    }
}
