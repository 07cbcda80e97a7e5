/*
 * Builds a column of three frame objects from the preStopWaku prefab and tracks which one is
 * highlighted. Awake creates and places them. init then gives each frame its index, and
 * setStopInAfter or changeSelect move the highlight by messaging the frames. These private methods
 * are reached through SendMessage by name, so renaming one silently breaks its callers.
 */
using UnityEngine;

public class GameStopWaku : MonoBehaviour {

	//---------------------------------------------
	// 定数
	//---------------------------------------------
	private const int ITEM_STOP_WAKU = 3;

	//---------------------------------------------
	// インスペクタ
	//---------------------------------------------
	private Vector3[]	POSITION_STOP_WAKU;
	public GameObject	preStopWaku;

	//---------------------------------------------
	// オブジェクト
	//---------------------------------------------
	private GameObject[]	gStopWaku;

	//---------------------------------------------
	// メンバ変数
	//---------------------------------------------
	private int			selectStop;

	void Awake () {
		//--- オブジェクトを生成

		POSITION_STOP_WAKU	= new Vector3[]
							{
								new Vector3( 0.00f,  0.00f, 0f),
								new Vector3( 0.00f, -1.20f, 0f),
								new Vector3( 0.00f, -2.40f, 0f)
							};

		// The frames sit 1.2 units apart, with index 0 at the top. The loop reads
		// POSITION_STOP_WAKU, so ITEM_STOP_WAKU must not exceed its three entries.
		gStopWaku		= new GameObject[ITEM_STOP_WAKU];
		
		for( int i=0; i<ITEM_STOP_WAKU; i++ ){
			gStopWaku[i]					= GameObject.Instantiate( preStopWaku)	as GameObject;
			gStopWaku[i].transform.parent	= this.transform;
			gStopWaku[i].transform.localPosition = POSITION_STOP_WAKU[i];
		}
	}

	void Start () {
	}

	void Update () {
	}
	
//-----------------------------------------------------------------------------
// Private
//-----------------------------------------------------------------------------
	private void init () {
		//--- 変数の初期化

		for( int i=0; i<ITEM_STOP_WAKU; i++ ){
			gStopWaku[i].SendMessage( "init", i);
		}
	}

	/// <summary>
	/// Highlights frame s without clearing any earlier highlight, so it suits the first selection;
	/// s must be 0 to 2.
	/// </summary>
	private void setStopInAfter ( int s) {
		selectStop		= s;
		gStopWaku[selectStop].SendMessage( "setWakuSelect");
	}
	
	/// <summary>
	/// Clears the old highlight before storing the new index, so exactly one frame stays selected.
	/// </summary>
	private void changeSelect ( int s) {
		gStopWaku[selectStop].SendMessage( "setWakuNormal");
		selectStop		= s;
		gStopWaku[selectStop].SendMessage( "setWakuSelect");
	}

}
