using UnityEngine;

///////////////////////////////
//  食材画像クラス
///////////////////////////////
public class GameRecipeFoodData : ImageMonoBehaviour {
	
	// Use this for initialization
	private void Start() {
		
	}
	
	
	// Update is called once per frame
	private void Update() {
		
	}
	
}
