/*
 * Draws a combo count with two digit sprites that Awake spawns from preComboNumber. Slot 0 holds
 * the ones digit at the origin and slot 1 the tens digit 0.18 to its left; setData sends each
 * sprite its image through setImage.
 */
using UnityEngine;

public class MenuStageComboKeta : MonoBehaviour {

	private const int ITEM_COMBO_NUMBER = 2;	// コンボのケタ数
	private const int NUMBER_HYPHEN = 11;	// ハイフンの画像番号

	public GameObject preComboNumber;

	private GameObject[] gComboNumber;

	private Vector3[] POSITION_COMBO_NUMBER;

	// Use this for initialization
	void Awake () {
		POSITION_COMBO_NUMBER = new Vector3[]{
			new Vector3(0.00f,0.0f,0.0f),
			new Vector3(-0.18f,0.0f,0.0f)
		};

		gComboNumber = new GameObject[ITEM_COMBO_NUMBER];
		for(int i = 0; i < ITEM_COMBO_NUMBER; i++){
			gComboNumber[i] = Instantiate(preComboNumber) as GameObject;
			gComboNumber[i].transform.parent = transform;
			gComboNumber[i].transform.localPosition = Vector3.zero;
		}
	}
	void Start () {}
	void Update () {}

	void setData(int c){
		int w = c;
		int wNum = 0;

		// A combo of 0 shows image 11 in both slots instead of a single zero.
		if(w == 0){
			for(int i = 0; i < ITEM_COMBO_NUMBER; i++){
				gComboNumber[i].SendMessage("setImage",NUMBER_HYPHEN);
				gComboNumber[i].renderer.enabled = true;
				gComboNumber[i].transform.localPosition = POSITION_COMBO_NUMBER[i];
			}
		}else{
			// Digits come off lowest first, and once w reaches 0 the current slot is hidden and
			// the loop stops. So 7 shows 7 in slot 0 and hides slot 1, while 123 shows only 23.
			for(int i = 0; i < ITEM_COMBO_NUMBER; i++){
				if(w == 0){
					gComboNumber[i].renderer.enabled = false;
					break;
				}else{
					wNum = w%10;
					w /= 10;
				}

				gComboNumber[i].SendMessage("setImage",wNum);
				gComboNumber[i].renderer.enabled = true;
				gComboNumber[i].transform.localPosition = POSITION_COMBO_NUMBER[i];
			}
		}
	}
}
