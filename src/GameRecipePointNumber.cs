using UnityEngine;

/// <summary>
/// One digit image of the recipe points; its image is set through setImage.
/// </summary>
public class GameRecipePointNumber : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
