/*
 * Shows the guide button image and nudges it on hover. Mouse-over moves it to a slightly shifted
 * spot with the hover image, mouse-remove and over return it to the normal spot, and endAfter
 * keeps that spot with the game-end image.
 */
using UnityEngine;

public class GameGuide : ImageMonoBehaviour {

    // 状態定数
    const int GUIDE_NORMAL = 0;
    const int GUIDE_MOUSE_OVER = 1;
    const int GUIDE_GAME_END = 2;

    // 目安の座標
    Vector3 POSITION_NORMAL;
    Vector3 POSITION_MOUSE_OVER;
    
    // 起動時処理
    void Awake () {
        // Calling base.Awake keeps ImageMonoBehaviour's own Awake work, which this method would
        // otherwise hide.
        base.Awake();
        POSITION_NORMAL = new Vector3(6.6f, -1.98f, 0.0f);
        // The hover spot is 0.03 left of and 0.03 above the normal spot.
        POSITION_MOUSE_OVER = new Vector3(6.57f, -1.95f, 0.0f);
    }

    // 初期処理
    void Start () {
    }
    
    // 定常処理
    void Update () {
    }

    /**
     * 初期化
     */
    void init() {
        setImage(GUIDE_NORMAL);
    }
    
   /**
    * マウスが乗っかったとき
    */
    void setMouseOver() {
        transform.localPosition = POSITION_MOUSE_OVER;
        setImage(GUIDE_MOUSE_OVER);
    }

    /**
     * マウスが外れたとき
     */
    void setMouseRemove() {
        transform.localPosition = POSITION_NORMAL;
        setImage(GUIDE_NORMAL);
    }
    
    /**
     * ゲーム終了時
     */
    void over() {
        transform.localPosition = POSITION_NORMAL;
        setImage(GUIDE_NORMAL);
    }
    
    /**
     * ゲーム終了後
     */
    void endAfter() {
        transform.localPosition = POSITION_NORMAL;
        setImage(GUIDE_GAME_END);
    }



}
