using UnityEngine;

///////////////////////////////
//  コンボ文字クラス
///////////////////////////////
public class GameRecipeComboString : ImageMonoBehaviour {
	
	// Use this for initialization
	private void Start() {
		
	}
	
	
	// Update is called once per frame
	private void Update() {
		
	}
	
}
