/*
 * Represents one recipe slot: the slot's own image is its background, and seven named children
 * show the sweet, its name, its points, ingredient frames, cook count, combo and earned points.
 * setIndex stores which entry of the game data's card array the slot reads, and init must follow
 * it, because every later message (sync, turn, turnHalf, stop, restart) reads data.card[index] and
 * does nothing when the card id is 0 or less. init sets the background and contents from the card;
 * turn resets the background and starts child animations; turnHalf reveals cooking state, cook
 * count, combo and earned points.
 */
using UnityEngine;

///////////////////////////////
//  レシピデータクラス
//
//  レシピ型に表示する料理のクラス
///////////////////////////////
public class GameRecipeData : ImageMonoBehaviour {

	//定数
	private const int RECIPE_NONE = 0;
	/// <summary>
	/// Image numbers passed to setImage to pick the slot background.
	/// </summary>
	private const int RECIPE_MIDDLE = 1;
	private const int RECIPE_SWEET = 2;
	private const int RECIPE_COOK = 3;
	
	/// <summary>
	/// Set by init; the same object is shared by all four slots.
	/// </summary>
	MainDataGame data;
	/// <summary>
	/// Position 0 to 3 received from the parent in Start.
	/// </summary>
	private int index;
	
	//子クラス
	private GameObject gRecipeSweet;
	private GameObject gRecipeSweetName;
	private GameObject gRecipePoint;
	private GameObject gRecipeFood;
	private GameObject gRecipeCookCount;
	private GameObject gRecipeCombo;
	private GameObject gRecipeGetPoint;
	
	
	//******************************
	//  awakeメソッド
	//
	//  初期化処理
	//******************************
	new private void Awake() {
		//親クラスのawake
		base.Awake();
		
		//子クラス取得
		gRecipeSweet = transform.Find("RecipeSweet").gameObject;
		gRecipeSweetName = transform.Find("RecipeSweetName").gameObject;
		gRecipePoint = transform.Find("RecipePoint").gameObject;
		gRecipeFood = transform.Find("RecipeFood").gameObject;
		gRecipeCookCount = transform.Find("RecipeCookCount").gameObject;
		gRecipeCombo = transform.Find("RecipeCombo").gameObject;
		gRecipeGetPoint = transform.Find("RecipeGetPoint").gameObject;
	}
	
	
	// Use this for initialization
	private void Start() {
		
	}
	
	
	// Update is called once per frame
	private void Update() {
		
	}
	
	
	//******************************
	//  setIndexメソッド
	//
	//  配列の位置を保持する
	//******************************
	private void setIndex(int i) {
		index = i;
	}
	
	
	//******************************
	//  initメソッド
	//
	//  ゲームデータをレシピに渡す
	//******************************
	private void init(MainDataGame d) {
		//ゲームデータを保持
		data = d;
		//背景設定
		setInitRecipeBack(data.card[index].id);
		//料理の設定
		setInitRecipe(data.card[index].id);
	}
	
	
	//******************************
	//  syncメソッド
	//
	//  同期処理
	//******************************
	private void sync() {
		//データがあるとき
		if(data.card[index].id > 0) {
			// Only the earned-points child takes part in sync.
			gRecipeGetPoint.SendMessage("sync");
		}
	}
	
	
	//******************************
	//  turnメソッド
	//
	//  タイムリミット開始
	//******************************
	private void turn() {
		//データがあるとき
		if(data.card[index].id > 0) {
			//背景設定
			setInitRecipeBack(data.card[index].id);
			//メッセージ送信
			gRecipeFood.SendMessage("turn");
			// The cook count is hidden at the start of each turn; turnHalf may show it again.
			gRecipeCookCount.SendMessage("setEnabled", false);
			// turn passes comboanime while turnHalf passes combo; the combo child animates only
			// when this value changes and is at least 2.
			gRecipeCombo.SendMessage("turn", data.card[index].comboanime);
			gRecipeGetPoint.SendMessage("turn");
		}
	}
	
	
	//******************************
	//  turnHalfメソッド
	//
	//  レシピ表示開始
	//******************************
	private void turnHalf() {
		//データがあるとき
		if(data.card[index].id > 0) {
			//メッセージ送信
			gRecipeFood.SendMessage("turnHalf");
			//調理中なら背景変更
			if(data.card[index].cook > 0) {
				// Any cooking count replaces the background chosen by init or turn with the
				// cooking one.
				setImage(RECIPE_COOK);
			}
			//調理回数が2回以上の時メッセージ送信
			if(data.card[index].cook > 1) {
				// From 2 cooks up the count is shown; GameRecipeCookCount.setCount shows image c -
				// 2, so 2 cooks uses image 0.
				gRecipeCookCount.SendMessage("setCount", data.card[index].cook);
			}
			gRecipeCombo.SendMessage("turnHalf", data.card[index].combo);
			if(data.card[index].turnPoint > 0) {
				// Earned points are shown only when positive; stop and restart use the same test.
				gRecipeGetPoint.SendMessage("turnHalf", data.card[index].turnPoint);
			}
		}
	}
	
	
	//******************************
	//  stopメソッド
	//
	//  ウインドウで隠れたときに呼び出す
	//******************************
	private void stop() {
		//データがあるとき
		if(data.card[index].id > 0) {
			//コンボが2以上ならメッセージ送信
			if(data.card[index].combo > 1) {
				// Same test as the combo display uses to show itself (a count above 1), so only a
				// shown combo is paused and resumed.
				gRecipeCombo.SendMessage("stop");
			}
			if(data.card[index].turnPoint > 0) {
				gRecipeGetPoint.SendMessage("stop");
			}
		}
	}
	
	
	//******************************
	//  restartメソッド
	//
	//  ウインドウが消えたら呼び出す
	//******************************
	private void restart() {
		//データがあるとき
		if(data.card[index].id > 0) {
			//コンボが2以上ならメッセージ送信
			if(data.card[index].combo > 1) {
				gRecipeCombo.SendMessage("restart");
			}
			if(data.card[index].turnPoint > 0) {
				gRecipeGetPoint.SendMessage("restart");
			}
		}
	}
	
	
	//******************************
	//  setInitRecipeBackメソッド
	//
	//  レシピの背景を設定
	//******************************
	private void setInitRecipeBack(int food) {
		//料理がなければ
		if(food == 0) {
			// id 0 means an empty slot and gets the blank background.
			setImage(RECIPE_NONE);
		}
		//4番目のレシピなら
		else if(index == 3) {
			// The slot at index 3 always uses the sweet background when it holds food; for example
			// id 5 at index 3 gives RECIPE_SWEET, the same id at index 0 gives RECIPE_MIDDLE.
			setImage(RECIPE_SWEET);
		}
		//普通は普通
		else {
			setImage(RECIPE_MIDDLE);
		}
	}
	
	
	//******************************
	//  setInitRecipeメソッド
	//
	//  レシピを設定
	//******************************
	private void setInitRecipe(int food) {
		//料理がなければ
		if(food == 0) {
			// An empty card hides the four content children.
			gRecipeSweet.SendMessage("setEnabled", false);
			gRecipeSweetName.SendMessage("setEnabled", false);
			gRecipePoint.SendMessage("setEnabled", false);
			gRecipeFood.SendMessage("setEnabled", false);
		}
		//料理があれば
		else {
			// For a food id the sweet name image is food - 1, so id 1 uses name image 0.
			gRecipeSweet.SendMessage("setEnabled", true);
			gRecipeSweetName.SendMessage("setEnabled", true);
			gRecipeFood.SendMessage("setEnabled", true);
			
			//料理画像の設定
			gRecipeSweet.SendMessage("setFood", food);
			//料理名の設定
			gRecipeSweetName.SendMessage("setImage", food - 1);
			//点数の設定
			gRecipePoint.SendMessage("setPoint", data.card[index].point);
			//カード情報
			gRecipeFood.SendMessage("setInitFood", data.card[index]);
		}
		//調理回数、コンボ、獲得点数は非表示
		gRecipeCookCount.SendMessage("setEnabled", false);
		// These three stay hidden in both cases until turnHalf decides to show them.
		gRecipeCombo.SendMessage("setEnabled", false);
		gRecipeGetPoint.SendMessage("setEnabled", false);
	}
	
}
