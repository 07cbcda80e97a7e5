using UnityEngine;

/// <summary>
/// One digit or plus-sign image of the bonus; its image is set through setImage.
/// </summary>
public class GameScorePlusPointNumber : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
