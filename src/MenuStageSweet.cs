using UnityEngine;

/// <summary>
/// Sweet image shown on a stage plate.
/// </summary>
public class MenuStageSweet : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {}
	void Update () {}
}
