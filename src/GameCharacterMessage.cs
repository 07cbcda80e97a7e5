using UnityEngine;

/// <summary>
/// Image holder for balloon text, set through setImage.
/// </summary>
public class GameCharacterMessage : ImageMonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}



}
