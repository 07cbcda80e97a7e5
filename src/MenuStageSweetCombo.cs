/*
 * Builds a row of four combo items from the preSweetCombo prefab as children of this object, then
 * drives all of them by message. Awake creates and places the items. Start gives each item its
 * index, and setData passes one MainDataMenu to every item. Awake fills gSweetCombo, so Start and
 * setData must run after it.
 */
using UnityEngine;

public class MenuStageSweetCombo : MonoBehaviour
{
	private const int ITEM_SWEET_COMBO = 4;
	private Vector3[] POSITION_SWEET_COMBO;
	public GameObject preSweetCombo;
	private GameObject[] gSweetCombo;

	/*-----------------------------------------
		Awake
	--------------------------------------------*/
	private void Awake()
	{
		// One local offset per item, 0.5 apart along x. The loop indexes this array up to
		// ITEM_SWEET_COMBO, so it must hold at least that many entries.
		POSITION_SWEET_COMBO = new Vector3[] {
			new Vector3(0f, 0f, 0f),
			new Vector3(0.5f, 0f, 0f),
			new Vector3(1f, 0f, 0f),
			new Vector3(1.5f, 0f, 0f)
		};
		gSweetCombo = new GameObject[ITEM_SWEET_COMBO];
		for (int i = 0; i < ITEM_SWEET_COMBO; i++) {
			gSweetCombo[i] = Instantiate(preSweetCombo) as GameObject;
			// The parent is set before localPosition so the offset is measured from this object;
			// setting localPosition first would be lost when re-parenting keeps the world
			// position.
			gSweetCombo[i].transform.parent = transform;
			gSweetCombo[i].transform.localPosition = POSITION_SWEET_COMBO[i];
		}
	}

	/*-----------------------------------------
		Start
	--------------------------------------------*/
	private void Start()
	{
		for (int i = 0; i < ITEM_SWEET_COMBO; i++) {
			gSweetCombo[i].SendMessage("setIndex", i);
		}
	}

	/*-----------------------------------------
		Update
	--------------------------------------------*/
	private void Update()
	{
	
	}
	
	/*-------------------------------------------
			アイテム　データの設定
	---------------------------------------------*/
	void setData(MainDataMenu data)
	{
		for (int i = 0; i < ITEM_SWEET_COMBO; i++) {
			gSweetCombo[i].SendMessage("setData", data);
		}
	}	
}
