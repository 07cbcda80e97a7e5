using UnityEngine;

/// <summary>
/// Digit image for the cook count.
/// </summary>
public class GameCookCountNumber : ImageMonoBehaviour {

	// Use this for initialization
	private void Start () {
	
	}
	
	// Update is called once per frame
	private void Update () {
	
	}

}
