using UnityEngine;

/// <summary>
/// Image holder for a lose message part.
/// </summary>
public class GameEndLoseMessageData : ImageMonoBehaviour {
	
	// Use this for initialization
	private void Start () {
		
	}
	
	// Update is called once per frame
	private void Update () {
		
	}
	
}
