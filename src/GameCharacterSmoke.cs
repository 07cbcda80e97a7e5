using UnityEngine;

/// <summary>
/// Smoke image holder; animation is played by the character that owns it.
/// </summary>
public class GameCharacterSmoke : ImageMonoBehaviour {

	// Use this for initialization
	private void Start () {
	
	}
	
	// Update is called once per frame
	private void Update () {
	
	}
}
