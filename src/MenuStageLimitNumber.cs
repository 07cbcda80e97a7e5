using UnityEngine;

/// <summary>
/// One digit image of the time limit.
/// </summary>
public class MenuStageLimitNumber : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {}
	void Update () {}
}
