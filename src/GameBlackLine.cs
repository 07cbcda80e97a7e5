using UnityEngine;

/// <summary>
/// Plays the start and end bands; both methods are called by name.
/// </summary>
public class GameBlackLine : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	private void startBlackLineStart(){
		animation.Play ("game_blackline_start");
	}
	
	private void startBlackLineEnd(){
		animation.Play ("game_blackline_end");
	}
}
