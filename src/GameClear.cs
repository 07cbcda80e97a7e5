using UnityEngine;

/// <summary>
/// Forwards the cleared sweet and clear count from the game data to their displays.
/// </summary>
public class GameClear : MonoBehaviour {
	
	private MainDataGame data;
	
	private GameObject gClearSweet;
	private GameObject gClearCount;

	// Use this for initialization
	private void Awake() {
		data = null;

		gClearSweet = transform.Find("ClearSweet").gameObject;
		gClearCount = transform.Find("ClearCount").gameObject;
	}
	
	// Use this for initialization
	private void Start() {
	
	}
	
	// Update is called once per frame
	private void Update() {
	
	}

	private void init(MainDataGame d) {
		data = d;

		gClearSweet.SendMessage("init", data.clearsweet);
		gClearCount.SendMessage("init", data.clearcount);
	}
	
	/// <summary>
	/// Must follow init, since it reads the stored data.
	/// </summary>
	private void turnHalf() {
		gClearCount.SendMessage("turnHalf", data.clearcount);
	}

}
