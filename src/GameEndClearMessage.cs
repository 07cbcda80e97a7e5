using UnityEngine;

public class GameEndClearMessage : ImageMonoBehaviour {
	
	// Use this for initialization
	private void Start () {
		
	}
	
	// Update is called once per frame
	private void Update () {
		
	}
	
}
