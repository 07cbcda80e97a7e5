using UnityEngine;

/// <summary>
/// Stage name image, picked by the stage index.
/// </summary>
public class MenuStageName : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {}
	void Update () {}
}
