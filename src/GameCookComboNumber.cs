using UnityEngine;

/// <summary>
/// Digit image for the cook combo.
/// </summary>
public class GameCookComboNumber : ImageMonoBehaviour {
	
	// Use this for initialization
	private void Start () {
		
	}
	
	// Update is called once per frame
	private void Update () {
		
	}
	
}
