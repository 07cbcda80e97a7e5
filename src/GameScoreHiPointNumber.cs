using UnityEngine;

/// <summary>
/// One digit image of the best-score target; its image is set through setImage.
/// </summary>
public class GameScoreHiPointNumber : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
