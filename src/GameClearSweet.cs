using UnityEngine;

/// <summary>
/// Holds one sweet image whose index comes from the game data.
/// </summary>
public class GameClearSweet : MonoBehaviour {

	public GameObject preGameSweet;
	
	private GameObject gGameSweet;
	
	// Use this for initialization
	private void Awake () {
		gGameSweet = Instantiate(preGameSweet) as GameObject;
		gGameSweet.transform.parent = transform;
		gGameSweet.transform.localPosition = Vector3.zero;
	}
	
	// Use this for initialization
	private void Start () {
	
	}
	
	// Update is called once per frame
	private void Update () {
	
	}

	/// <summary>
	/// s is passed straight through as the image index.
	/// </summary>
	private void init(int s) {
		gGameSweet.SendMessage("setImage", s);
	}

}
