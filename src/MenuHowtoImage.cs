using UnityEngine;

public class MenuHowtoImage : ImageMonoBehaviour {

	public MenuHowtoImage() {
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
