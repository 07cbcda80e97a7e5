/*
 * Speed-up guide image; its behaviour all comes from ImageMonoBehaviour.
 */
using UnityEngine;

public class GameGuideSpeedAccel : ImageMonoBehaviour {
    void Start () {
    }

    void Update () {
    }
}
