using UnityEngine;

/// <summary>
/// Digit image for the clear count.
/// </summary>
public class GameClearCountNumber : ImageMonoBehaviour {
	
	// Use this for initialization
	private void Start () {
		
	}
	
	// Update is called once per frame
	private void Update () {
		
	}
	
}
