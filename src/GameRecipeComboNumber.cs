using UnityEngine;

///////////////////////////////
//  コンボ数クラス
///////////////////////////////
public class GameRecipeComboNumber : ImageMonoBehaviour {
	
	// Use this for initialization
	private void Start() {
		
	}
	
	
	// Update is called once per frame
	private void Update() {
		
	}
	
}
