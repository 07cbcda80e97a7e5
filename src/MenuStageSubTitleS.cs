using UnityEngine;

/// <summary>
/// Title image of a small frame, picked by the frame index.
/// </summary>
public class MenuStageSubTitleS : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {}
	void Update () {}
}
