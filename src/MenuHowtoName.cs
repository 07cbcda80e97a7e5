using UnityEngine;

public class MenuHowtoName : ImageMonoBehaviour {

	public MenuHowtoName() {
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
