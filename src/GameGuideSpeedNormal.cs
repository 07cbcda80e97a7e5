/*
 * Normal-speed guide image; its behaviour all comes from ImageMonoBehaviour.
 */
using UnityEngine;

public class GameGuideSpeedNormal : ImageMonoBehaviour {
    void Start () {
    }

    void Update () {
    }


}
