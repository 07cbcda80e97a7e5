using UnityEngine;

/// <summary>
/// One digit image of a combo count.
/// </summary>
public class MenuStageComboNumber : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {}
	void Update () {}
}
