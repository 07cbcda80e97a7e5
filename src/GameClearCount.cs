/*
 * Draws a count of up to two digits with two child sprites, and moves the whole group to a
 * position that depends on the digit count. init and turnHalf both just call setCount.
 */
using UnityEngine;

public class GameClearCount : MonoBehaviour {

	private const int ITEM_CLEAR_COUNT = 2;

	/// <summary>
	/// POSITION_CLEAR_COUNT is indexed by digit count minus one; POSITION_CLEAR_NUMBER puts the
	/// units digit in slot 0 and the tens digit 0.26 to its left.
	/// </summary>
	private Vector3[] POSITION_CLEAR_COUNT;
	private Vector3[] POSITION_CLEAR_NUMBER;

	public GameObject preClearCount;

	private GameObject[] gClearCount;

	private int wSuji;
	private int wKeta;
	
	// Use this for initialization
	private void Awake () {
		POSITION_CLEAR_COUNT = new Vector3[2] {
			new Vector3(2.74f, -0.34f, 0.0f),
			new Vector3(2.87f, -0.34f, 0.0f),
		};

		POSITION_CLEAR_NUMBER = new Vector3[2] {
			new Vector3( 0.00f, 0.0f, 0.0f),
			new Vector3(-0.26f, 0.0f, 0.0f),
		};

		gClearCount = new GameObject[ITEM_CLEAR_COUNT];

		for (int i = 0; i < ITEM_CLEAR_COUNT; i++) {
			gClearCount[i] = Instantiate(preClearCount) as GameObject;
			gClearCount[i].transform.parent = transform;
			gClearCount[i].transform.localPosition = POSITION_CLEAR_NUMBER[i];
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
		// 7 reaches 0 after one division and picks index 0, while 47 needs two and picks index 1;
		// 100 or more never reaches 0, so the group keeps its last position.
		for (int i = 0; i < ITEM_CLEAR_COUNT; i++) {
			wSuji /= 10;
			if (wSuji == 0) {
				transform.localPosition = POSITION_CLEAR_COUNT[i];
				break;
			}
		}
		wSuji = c;

		// Zero is drawn as a single 0. Otherwise the units fill slot 0 and the tens slot 1: 47
		// shows 7 then 4, and 5 hides slot 1. Only the two lowest digits are drawn.
		if (wSuji == 0) {
			gClearCount[0].SendMessage("setImage", wSuji);
			gClearCount[0].renderer.enabled = true;
			for (int i = 1; i < ITEM_CLEAR_COUNT; i++) {
				gClearCount[i].renderer.enabled = false;
			}
		} else {
			for (int i = 0; i < ITEM_CLEAR_COUNT; i++) {
				if (wSuji == 0) {
					gClearCount[i].renderer.enabled = false;
				} else {
					wKeta   = wSuji % 10;
					wSuji  /= 10;
					gClearCount[i].SendMessage("setImage", wKeta);
					gClearCount[i].renderer.enabled = true;
				}
			}
		}
	}

}
