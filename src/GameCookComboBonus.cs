/*
 * Keeps the game data passed to init and forwards its cookcombo and cookcount to the CookCombo and
 * CookCount children, found by name in Awake. turnHalf reads data, so init must come first.
 */
using UnityEngine;

public class GameCookComboBonus : MonoBehaviour {
	
	private MainDataGame data;

	private GameObject gCookCombo;
	private GameObject gCookCount;

	// Use this for initialization
	private void Awake() {
		gCookCombo = transform.Find("CookCombo").gameObject;
		gCookCount = transform.Find("CookCount").gameObject;
	}
	
	// Use this for initialization
	private void Start() {
	
	}
	
	// Update is called once per frame
	private void Update() {
	
	}

	private void init(MainDataGame d) {
		data = d;

		gCookCombo.SendMessage("init", data.cookcombo);
		gCookCount.SendMessage("init", data.cookcount);
	}
	
	private void turnHalf() {
		// A combo of 1 or less hides both counters instead of updating them.
		if (data.cookcombo > 1) {
			gCookCombo.SendMessage("turnHalf", data.cookcombo);
			gCookCount.SendMessage("turnHalf", data.cookcount);
		} else {
			gCookCombo.SendMessage("setEnabled", false);
			gCookCount.SendMessage("setEnabled", false);
		}
	}

}
