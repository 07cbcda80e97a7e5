using UnityEngine;

public class MenuMainBowl : ImageMonoBehaviour {

	public MenuMainBowl() {
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
