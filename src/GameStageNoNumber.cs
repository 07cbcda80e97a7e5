using UnityEngine;

/// <summary>
/// One digit image of the stage number; its image is set through setImage.
/// </summary>
public class GameStageNoNumber : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
