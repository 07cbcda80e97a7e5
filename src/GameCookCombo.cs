/*
 * Draws a cooking combo of up to two digits with two child sprites and moves the group by digit
 * count. init and turnHalf both call setCombo, and setEnabled hides both digits.
 */
using UnityEngine;

public class GameCookCombo : MonoBehaviour {

	private const int ITEM_COOK_COMBO = 2;

	private Vector3[] POSITION_COOK_COMBO;
	private Vector3[] POSITION_COMBO_NUMBER;

	public GameObject preCookCombo;
	
	private GameObject[] gCookCombo;
	
	private int wKeta;
	private int wSuji;

	// Use this for initialization
	private void Awake () {
		// Indexed by digit count minus one; a two-digit combo moves the group 0.10 to the right.
		POSITION_COOK_COMBO = new Vector3[2] {
			new Vector3(4.23f, -0.21f, 0.0f),
			new Vector3(4.33f, -0.21f, 0.0f),
		};

		POSITION_COMBO_NUMBER = new Vector3[2] {
			new Vector3( 0.00f, 0.0f, 0.0f),
			new Vector3(-0.20f, 0.0f, 0.0f),
		};

		gCookCombo = new GameObject[ITEM_COOK_COMBO];
		
		for (int i = 0; i < ITEM_COOK_COMBO; i++) {
			gCookCombo[i] = Instantiate(preCookCombo) as GameObject;
			gCookCombo[i].transform.parent = transform;
			gCookCombo[i].transform.localPosition = POSITION_COMBO_NUMBER[i];
		}
	}
	
	// Use this for initialization
	private void Start () {
	
	}
	
	// Update is called once per frame
	private void Update () {
	
	}

	private void init(int c) {
		setCombo(c);
	}

	private void turnHalf(int c) {
		setCombo(c);
	}

	private void setCombo(int c) {
		wSuji = c;
		wKeta = 0;
		// 3 picks index 0 and 12 picks index 1; 100 or more leaves the position as it was.
		for (int i = 0; i < ITEM_COOK_COMBO; i++) {
			wSuji /= 10;
			if (wSuji == 0) {
				transform.localPosition = POSITION_COOK_COMBO[i];
				break;
			}
		}

		wSuji = c;
		// Unlike GameClearCount there is no case for zero, so 0 hides both digits; 12 shows 2 in
		// slot 0 and 1 in slot 1.
		for (int i = 0; i < ITEM_COOK_COMBO; i++) {
			if (wSuji == 0) {
				gCookCombo[i].renderer.enabled = false;
			} else {
				wKeta   = wSuji % 10;
				wSuji  /= 10;
				gCookCombo[i].SendMessage("setImage", wKeta);
				gCookCombo[i].renderer.enabled = true;
			}
		}
	}

	private void setEnabled(bool b) {
		// Both digits are hidden whatever b holds.
		for (int i = 0; i < ITEM_COOK_COMBO; i++) {
			gCookCombo[i].renderer.enabled = false;
		}

	}

}
