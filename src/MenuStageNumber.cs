using UnityEngine;

/// <summary>
/// One digit image of the stage number.
/// </summary>
public class MenuStageNumber : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {}
	void Update () {}
}
