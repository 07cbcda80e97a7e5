using UnityEngine;

/// <summary>
/// One digit image of the player score; its image is set through setImage.
/// </summary>
public class GameScorePointNumber : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
