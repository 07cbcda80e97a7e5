/*
 * One stop-menu frame: it swaps its own image between normal and selected, and on init passes its
 * index to the StopWakuTitle child so the title matches its row.
 */
using UnityEngine;

public class GameStopWakuData : ImageMonoBehaviour {

	//---------------------------------------------
	// イメージ
	//---------------------------------------------
	private const int WAKU_NORMAL	= 0;
	private const int WAKU_SELECT	= 1;

	//---------------------------------------------
	// オブジェクト
	//---------------------------------------------
	private GameObject	gTitle;

	void Awake () {
		base.Awake();

		//--- オブジェクトを取得
		gTitle		= transform.Find( "StopWakuTitle").gameObject;
	}

	void Start () {
	}

	void Update () {
	}

//-----------------------------------------------------------------------------
// Private
//-----------------------------------------------------------------------------
	private void init (int i) {
		//--- 変数の初期化
		setWakuNormal();

		// The index from GameStopWaku picks the title image; for example, frame 2 shows title
		// image 2.
		gTitle.SendMessage( "setImage", i);
	}

	private void setWakuNormal () {
		setImage( WAKU_NORMAL);
	}

	private void setWakuSelect () {
		setImage( WAKU_SELECT);
	}
	
}
