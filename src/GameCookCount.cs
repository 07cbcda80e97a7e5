/*
 * Two-digit cooking count display built like GameCookCombo: two child digit sprites, a group
 * position chosen by digit count, and 0 shown as nothing. init and turnHalf both call setCount.
 */
using UnityEngine;

public class GameCookCount : MonoBehaviour {

	private const int ITEM_COOK_COUNT = 2;
	
	private Vector3[] POSITION_COOK_COUNT;
	private Vector3[] POSITION_COOK_NUMBER;

	public GameObject preCookCount;
	
	private GameObject[] gCookCount;

	private int wSuji;
	private int wKeta;

	// Use this for initialization
	private void Awake () {
		// Indexed by digit count minus one; the tens digit sits 0.14 left of the units digit.
		POSITION_COOK_COUNT = new Vector3[2] {
			new Vector3(4.85f, -0.62f, 0.0f),
			new Vector3(4.92f, -0.62f, 0.0f),
		};

		POSITION_COOK_NUMBER = new Vector3[2] {
			new Vector3( 0.00f, 0.0f, 0.0f),
			new Vector3(-0.14f, 0.0f, 0.0f),
		};

		gCookCount = new GameObject[ITEM_COOK_COUNT];

		for (int i = 0; i < ITEM_COOK_COUNT; i++) {
			gCookCount[i] = Instantiate(preCookCount) as GameObject;
			gCookCount[i].transform.parent = transform;
			gCookCount[i].transform.localPosition = POSITION_COOK_NUMBER[i];
		}
	}
	
	// Use this for initialization
	private void Start () {
	
	}
	
	// Update is called once per frame
	private void Update () {
	
	}

	private void init(int c) {
		setCount(c);
	}
	
	private void turnHalf(int c) {
		setCount(c);
	}
	
	private void setCount(int c) {
		wSuji = c;
		wKeta = 0;



		// 8 picks index 0 (x 4.85) and 34 picks index 1 (x 4.92); 100 or more keeps the last
		// position.
		for (int i = 0; i < ITEM_COOK_COUNT; i++) {
			wSuji /= 10;
			if (wSuji == 0) {
				transform.localPosition = POSITION_COOK_COUNT[i];
				break;
			}
		}
		wSuji = c;

		// Units come first, so 34 puts 4 in slot 0 and 3 in slot 1; leading zeros, and the value
		// 0, hide their slots.
		for (int i = 0; i < ITEM_COOK_COUNT; i++) {
			if (wSuji == 0) {
				gCookCount[i].renderer.enabled = false;
			} else {
				wKeta   = wSuji % 10;
				wSuji  /= 10;
				gCookCount[i].SendMessage("setImage", wKeta);
				gCookCount[i].renderer.enabled = true;
			}
		}
	}

	private void setEnabled(bool b) {
		// Hides both digits regardless of b.
		for (int i = 0; i < ITEM_COOK_COUNT; i++) {
			gCookCount[i].renderer.enabled = false;
		}
	}
}
