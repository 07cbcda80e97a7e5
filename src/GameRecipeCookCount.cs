using UnityEngine;

///////////////////////////////
//  調理回数クラス
///////////////////////////////
public class GameRecipeCookCount : ImageMonoBehaviour {

	// Use this for initialization
	private void Start() {
		
	}
	
	
	// Update is called once per frame
	private void Update() {
		
	}
	
	
	//******************************
	//  setCountメソッド
	//
	//  調理回数を設定
	//******************************
	private void setCount(int c) {
		// Only called when the cook count is 2 or more, so the image index starts at 0 for two
		// cooks.
		setImage(c - 2);
		setEnabled(true);
	}
	
	
	//******************************
	//  setEnabledメソッド
	//
	//  表示On/Off設定
	//******************************
	private void setEnabled(bool b) {
		renderer.enabled = b;
	}
	
}
