using UnityEngine;

///////////////////////////////
//  パーツクラス
//
//  画面上に表示するパーツの親クラス
///////////////////////////////
public class GamePart : MonoBehaviour {

	//子クラス
	private GameObject gLine;
	
	
	//******************************
	//  awakeメソッド
	//
	//  初期化処理
	//******************************
	private void Awake() {
		//子クラス取得
		gLine = transform.Find("PartLine").gameObject;
	}
	
	
	// Use this for initialization
	private void Start() {
		
	}
	
	
	// Update is called once per frame
	private void Update() {
		
	}
	
	
	//******************************
	//  turnメソッド
	//
	//  タイムリミット開始
	//******************************
	private void turn() {
		//子クラスへメッセージ
		gLine.SendMessage("turn");
	}
	
	
	//******************************
	//  turnTrableメソッド
	//
	//  レシピ表示開始
	//******************************
	private void turnTrable() {
		//子クラスへメッセージ
		gLine.SendMessage("turnTrable");
	}
	
	
	//******************************
	//  stopメソッド
	//
	//  ウインドウで隠れたときに呼び出す
	//******************************
	private void stop() {
		//子クラスへメッセージ
		gLine.SendMessage("stop");
	}
	
	
	//******************************
	//  restartメソッド
	//
	//  ウインドウが消えたら呼び出す
	//******************************
	private void restart() {
		//子クラスへメッセージ
		gLine.SendMessage("restart");
	}
	
	
	//******************************
	//  overメソッド
	//
	//  終了処理
	//******************************
	private void over() {
		//子クラスへメッセージ
		gLine.SendMessage("over");
	}
	
}
