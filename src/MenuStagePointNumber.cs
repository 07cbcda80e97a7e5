using UnityEngine;

/// <summary>
/// One digit or symbol image of a score.
/// </summary>
public class MenuStagePointNumber : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {}
	void Update () {}
}
