using UnityEngine;

/// <summary>
/// Dish image inside a combo frame; the image number comes from the sender.
/// </summary>
public class MenuStageComboFood : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {}
	void Update () {}
}
