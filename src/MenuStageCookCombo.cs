/*
 * Spawns one combo-data child from preComboData at the local origin in Awake, then relays each
 * cook combo value to it through setData.
 */
using UnityEngine;

public class MenuStageCookCombo : MonoBehaviour {

	public GameObject preComboData;

	private GameObject gComboData;

	// Use this for initialization
	void Awake () {
		gComboData = Instantiate(preComboData) as GameObject;
		gComboData.transform.parent = transform;
		gComboData.transform.localPosition = Vector3.zero;
	}
	void Start () {}
	void Update () {}

	void setData(int c){
		gComboData.SendMessage("setData",c);
	}
}
