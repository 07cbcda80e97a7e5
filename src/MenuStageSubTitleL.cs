using UnityEngine;

/// <summary>
/// Title image of a large frame, picked by the frame index.
/// </summary>
public class MenuStageSubTitleL : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {}
	void Update () {}
}
