using UnityEngine;

/// <summary>
/// Gets its behaviour from ImageMonoBehaviour; MessageBox drives it with setImage.
/// </summary>
public class MessageBoxButton : ImageMonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
