/*
 * Positions and feeds the combo digit group. A combo of 0, or of two or more digits, shifts the
 * group 0.09 to the right, a single digit keeps it at the origin, and the value is then forwarded
 * to the group.
 */
using UnityEngine;

public class MenuStageComboData : MonoBehaviour {

	private GameObject gComboKeta;

	private Vector3[] POSITION_COMBO_KETA;

	// Use this for initialization
	void Awake () {
		POSITION_COMBO_KETA = new Vector3[]{
			new Vector3(0.00f,0.0f,0.0f),
			new Vector3(0.09f,0.0f,0.0f)
		};

		gComboKeta = transform.Find("StageComboKeta").gameObject;
	}
	void Start () {}
	void Update () {}

	void setData(int c){
		if(c == 0 || c/10 > 0){
			gComboKeta.transform.localPosition = POSITION_COMBO_KETA[1];
		}else{
			gComboKeta.transform.localPosition = POSITION_COMBO_KETA[0];
		}
		gComboKeta.SendMessage ("setData",c);
	}
}
