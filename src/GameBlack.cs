using UnityEngine;

/// <summary>
/// Fades the screen with two clips; the manager calls these methods by name.
/// </summary>
public class GameBlack : ManagerGameMonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}

	private void startManagerIn(){
		animation.Play ("game_black_in");
	}

	private void startManagerOut(){
		animation.Play ("game_black_out");
	}
}
