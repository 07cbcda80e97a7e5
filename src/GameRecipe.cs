/*
 * Creates four recipe slots from one prefab, lined up 1.5 units apart as children, and fans each
 * incoming message (init, sync, turn, turnHalf, stop, restart) out unchanged to all four. In Start
 * each slot receives its index 0 to 3 through setIndex, which the slot later uses to pick its own
 * card from the shared game data passed by init. Every message goes out by name through
 * SendMessage, so each slot needs a matching method; under SendMessage's default options a missing
 * receiver logs an error.
 */
using UnityEngine;

///////////////////////////////
//  レシピクラス
//
//  レシピ型に表示する料理の親クラス
///////////////////////////////
public class GameRecipe : MonoBehaviour {

	//子クラス位置
	private Vector3[] POSITION_RECIPE;
	
	//プレハブ
	public GameObject preRecipe;
	
	//子クラス
	GameObject[] gRecipe;

	
	//******************************
	//  awakeメソッド
	//
	//  初期化処理
	//******************************
	private void Awake() {
		//子クラス位置
		POSITION_RECIPE = new Vector3[] {
			new Vector3(0f, 0f, 0f), new Vector3(1.5f, 0f, 0f), new Vector3(3f, 0f, 0f), new Vector3(4.5f, 0f, 0f)
		};
		
		//プレハブ生成
		gRecipe = new GameObject[4];
		// The count 4 is written out in every loop and must match the four entries of
		// POSITION_RECIPE.
		for(int i=0;i<4;i++) {
			gRecipe[i] = Instantiate(preRecipe) as GameObject;
			// Parenting first makes the following localPosition an offset from this object.
			gRecipe[i].transform.parent = transform;
			gRecipe[i].transform.localPosition = POSITION_RECIPE[i];
		}
	}
	
	
	// Use this for initialization
	private void Start() {
		//内部のレシピにインデックスをメッセージ送信
		for(int i=0;i<4;i++) {
			// The slot stores this index and uses it to choose data.card[index] and, for index 3,
			// a different background.
			gRecipe[i].SendMessage("setIndex", i);
		}
	}
	
	
	// Update is called once per frame
	private void Update() {
		
	}
	
	
	//******************************
	//  initメソッド
	//
	//  ゲームデータをレシピに渡す
	//******************************
	private void init(MainDataGame d) {
		//内部のレシピにゲームデータをメッセージ送信
		for(int i=0;i<4;i++) {
			// The same game data object goes to all four slots; each reads only its own card.
			gRecipe[i].SendMessage("init", d);
		}
	}
	
	
	//******************************
	//  syncメソッド
	//
	//  同期処理
	//******************************
	private void sync() {
		//内部のレシピにメッセージ送信
		for(int i=0;i<4;i++) {
			gRecipe[i].SendMessage("sync");
		}
	}
	
	
	//******************************
	//  turnメソッド
	//
	//  タイムリミット開始
	//******************************
	private void turn() {
		//内部のレシピにメッセージ送信
		for(int i=0;i<4;i++) {
			gRecipe[i].SendMessage("turn");
		}
	}
	
	
	//******************************
	//  turnHalfメソッド
	//
	//  レシピ表示開始
	//******************************
	private void turnHalf() {
		//内部のレシピにメッセージ送信
		for(int i=0;i<4;i++) {
			gRecipe[i].SendMessage("turnHalf");
		}
	}
	
	
	//******************************
	//  stopメソッド
	//
	//  ウインドウで隠れたときに呼び出す
	//******************************
	private void stop() {
		//内部のレシピにメッセージ送信
		for(int i=0;i<4;i++) {
			gRecipe[i].SendMessage("stop");
		}
	}
	
	
	//******************************
	//  restartメソッド
	//
	//  ウインドウが消えたら呼び出す
	//******************************
	private void restart() {
		//内部のレシピにメッセージ送信
		for(int i=0;i<4;i++) {
			gRecipe[i].SendMessage("restart");
		}
	}
	
}
