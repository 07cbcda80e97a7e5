/*
 * Base for image components that need the GameManager; setManager stores it in manager for
 * subclasses.
 */
using UnityEngine;

public class ImageGameMonoBehaviour : ImageMonoBehaviour {

	//---------------------------------------------
	// マネージャ
	//---------------------------------------------
	protected GameManager			manager;

	protected void setManager ( GameManager m) {
		//--- マネージャを設定
		manager		= m;
	}

}
