/*
 * Base for plain components that need the GameManager; setManager stores it in manager for
 * subclasses.
 */
using UnityEngine;

public class ManagerGameMonoBehaviour : MonoBehaviour {

	//---------------------------------------------
	// マネージャ
	//---------------------------------------------
	protected 		GameManager		manager;

	protected void setManager ( GameManager m) {
		//--- マネージャを設定
		manager		= m;
	}

}
