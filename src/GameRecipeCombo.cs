/*
 * Shows a combo count built from two digit objects and thirteen text-piece objects, all created
 * from prefabs as children. turn(c) starts a staggered animation when the count differs from the
 * last turn and is at least 2, clamping it to GameConst.MAX_RECIPE_COMBO; turnHalf(c) chooses
 * digit images, picks the one- or two-digit layout and toggles visibility. stop and restart are
 * relayed to every child, which pauses or resumes its own clips. wCombo carries the last count
 * between turn calls, while wSuji, wKeta and wAnime are scratch values used inside one call.
 */
using UnityEngine;

/////////////////////////////
//  コンボクラス
//
//  コンボのアニメーション
/////////////////////////////
public class GameRecipeCombo : MonoBehaviour {

	//定数
	private const int ITEM_RECIPE_COMBO = 2;
	/// <summary>
	/// Thirteen text pieces, matching the thirteen entries in each text position array.
	/// </summary>
	private const int ITEM_COMBO_STRING = 13;
	/// <summary>
	/// Base sorting order; Start hands out 150 upward so the pieces stack in a fixed order.
	/// </summary>
	private const int RECIPE_COMBO_ORDER = 150;
	
	//表示位置
	private Vector3[] POSITION_COMBO_NUMBER_1;
	private Vector3[] POSITION_COMBO_NUMBER_2;
	private Vector3[] POSITION_COMBO_STRING_1;
	private Vector3[] POSITION_COMBO_STRING_2;
	
	//プレハブ
	public GameObject preRecipeComboNumber;
	public GameObject preRecipeComboString;
	
	//子クラス
	private GameObject[] gRecipeComboNumber;
	private GameObject[] gRecipeComboString;
	
	//コンボ数
	private int wSuji;		//作業用
	/// <summary>
	/// Digit currently peeled off the count in setCombo.
	/// </summary>
	private int wKeta;
	/// <summary>
	/// Running stagger number handed to each child in startAnimation.
	/// </summary>
	private int wAnime;
	/// <summary>
	/// Last count seen by turn, used to skip replaying the animation for an unchanged count.
	/// </summary>
	private int wCombo;
	
	
	//******************************
	//  awakeメソッド
	//
	//  初期化処理
	//******************************
	private void Awake() {
		//表示位置
		POSITION_COMBO_NUMBER_1 = new Vector3[] {
			new Vector3(0.14f, 0f, 0f), new Vector3(0f, 0f, 0f)
		};
		// In the two-digit layout index 0 is the ones digit at x 0.2 and index 1 the tens digit at
		// 0.08; with one digit the ones digit sits at 0.14.
		POSITION_COMBO_NUMBER_2 = new Vector3[] {
			new Vector3(0.2f, 0f, 0f), new Vector3(0.08f, 0f, 0f)
		};
		// The two-digit text layout keeps piece 0 near the start (0.03 becomes 0.02) and moves
		// every other piece 0.05 right, for example 0.29 to 0.34 and 1.28 to 1.33, to leave room
		// for the second digit.
		POSITION_COMBO_STRING_1 = new Vector3[] {
			new Vector3(0.03f, -0.03f, 0f), new Vector3(0.29f, -0.04f, 0f), new Vector3(0.39f, -0.04f, 0f), new Vector3(0.47f, -0.04f, 0f), new Vector3(0.55f, -0.04f, 0f), new Vector3(0.6f, -0.04f, 0f), new Vector3(0.67f, -0.04f, 0f), new Vector3(0.76f, -0.04f, 0f), new Vector3(0.87f, -0.04f, 0f), new Vector3(0.97f, -0.04f, 0f), new Vector3(1.09f, -0.04f, 0f), new Vector3(1.18f, -0.04f, 0f), new Vector3(1.28f, -0.04f, 0f)
		};
		POSITION_COMBO_STRING_2 = new Vector3[] {
			new Vector3(0.02f, -0.03f, 0f), new Vector3(0.34f, -0.04f, 0f), new Vector3(0.44f, -0.04f, 0f), new Vector3(0.52f, -0.04f, 0f), new Vector3(0.6f, -0.04f, 0f), new Vector3(0.65f, -0.04f, 0f), new Vector3(0.72f, -0.04f, 0f), new Vector3(0.81f, -0.04f, 0f), new Vector3(0.92f, -0.04f, 0f), new Vector3(1.02f, -0.04f, 0f), new Vector3(1.14f, -0.04f, 0f), new Vector3(1.23f, -0.04f, 0f), new Vector3(1.33f, -0.04f, 0f)
		};
		
		//プレハブ生成
		gRecipeComboNumber = new GameObject[ITEM_RECIPE_COMBO];
		// No position is set here; setXPosition places the children each time turnHalf shows a
		// count.
		for(int i=0;i<ITEM_RECIPE_COMBO;i++) {
			gRecipeComboNumber[i] = Instantiate(preRecipeComboNumber) as GameObject;
			gRecipeComboNumber[i].transform.parent = transform;
		}
		gRecipeComboString = new GameObject[ITEM_COMBO_STRING];
		for(int i=0;i<ITEM_COMBO_STRING;i++) {
			gRecipeComboString[i] = Instantiate(preRecipeComboString) as GameObject;
			gRecipeComboString[i].transform.parent = transform;
		}
	}
	
	
	//******************************
	//  startメソッド
	//
	//  画像と表示順の設定
	//******************************
	private void Start() {
		// Starting from 0 means the first turn with a count of 2 or more always animates.
		wCombo = 0;
		
		//子クラスのアニメ番号チェンジ
		for(int i=0;i<ITEM_COMBO_STRING;i++) {
			// Text piece i is given image i, so each piece shows its own part of the text.
			gRecipeComboString[i].SendMessage("setImage", i);
		}
		
		//表示順番
		int iOrder = 0;
		// Trace: pieces 12 down to 1 get 150 to 161, digit 1 gets 162, digit 0 gets 163 and piece
		// 0 gets 164, so piece 0 draws above the digits and the digits above the other pieces.
		for(int i=ITEM_COMBO_STRING-1;i>=1;i--) {
			gRecipeComboString[i].SendMessage("setOrder", RECIPE_COMBO_ORDER + iOrder);
			iOrder++;
		}
		for(int i=ITEM_RECIPE_COMBO-1;i>=0;i--) {
			gRecipeComboNumber[i].SendMessage("setOrder", RECIPE_COMBO_ORDER + iOrder);
			iOrder++;
		}
		gRecipeComboString[0].SendMessage("setOrder", RECIPE_COMBO_ORDER + iOrder);
	}
	
	
	// Update is called once per frame
	private void Update() {
		
	}
	
	
	//******************************
	//  turnメソッド
	//
	//  タイムリミット開始
	//******************************
	private void turn(int c) {
		//コンボが2以上ならアニメ
		if(wCombo != c && c > 1) {
			//100以上なら99に制限
			if(c > GameConst.MAX_RECIPE_COMBO) {
				// c itself is overwritten, so the clamped value is both animated and stored in
				// wCombo below.
				c = GameConst.MAX_RECIPE_COMBO;
			}
			//アニメーション
			startAnimation(c);
		}
		
		//コンボ保存
		wCombo = c;
	}
	
	
	//******************************
	//  turnHalfメソッド
	//
	//  レシピ表示開始
	//******************************
	private void turnHalf(int c) {
		//コンボが2以上なら表示
		if(c > 1) {
			//各子クラスの位置と表示番号を設定
			setCombo(c);
			// turnHalf does not clamp c, and setCombo only fills two digits.
			setXPosition(c);
			
			//表示
			gRecipeComboNumber[0].SendMessage("setEnabled", true);
			// c / 10 == 0 means one digit: c = 7 hides the tens object, c = 12 shows it.
			if(c / 10 == 0) {
				gRecipeComboNumber[1].SendMessage("setEnabled", false);
			} else {
				gRecipeComboNumber[1].SendMessage("setEnabled", true);
			}
			for(int i=0;i<ITEM_COMBO_STRING;i++) {
				gRecipeComboString[i].SendMessage("setEnabled", true);
			}
		} else {
			// A count of 0 or 1 hides every digit and text piece.
			setEnabled(false);
		}
	}
	
	
	//******************************
	//  stopメソッド
	//
	//  ウインドウで隠れたときに呼び出す
	//******************************
	private void stop() {
		//コンボを停止
		stopAnimation();
	}
	
	
	//******************************
	//  restartメソッド
	//
	//  ウインドウが消えたら呼び出す
	//******************************
	private void restart() {
		//コンボを再開
		restartAnimation();
	}
	
	
	//******************************
	//  setEnabledメソッド
	//
	//  各オブジェクトOn/Off
	//******************************
	private void setEnabled(bool b) {
		// Hides both digit objects and all thirteen text pieces.
		for(int i=0;i<ITEM_RECIPE_COMBO;i++) {
			gRecipeComboNumber[i].SendMessage("setEnabled", false);
		}
		for(int i=0;i<ITEM_COMBO_STRING;i++) {
			gRecipeComboString[i].SendMessage("setEnabled", false);
		}
	}
	
	
	//******************************
	//  setComboメソッド
	//
	//  コンボ数取得
	//******************************
	private void setCombo(int c) {
		//作業用変数にコンボ数
		wSuji = c;
		// Digits are peeled from the ones place: c = 27 sends 7 to digit 0, leaves 2, then sends 2
		// to digit 1. For c = 5 the loop stops after digit 0, so digit 1 keeps its old image and
		// turnHalf hides it.
		wKeta = 0;
		//子クラスに各桁表示番号を渡す
		for(int i=0;i<ITEM_RECIPE_COMBO;i++) {
			//最後なら終わり
			if(wSuji == 0) {
				break;
			}
			
			//現在の数と桁を取得
			wKeta = wSuji % 10;
			wSuji /= 10;
			//子クラスに渡す
			gRecipeComboNumber[i].SendMessage("setImage", wKeta);
		}
	}
	
	
	//******************************
	//  setXPositionメソッド
	//
	//  X位置移動
	//******************************
	private void setXPosition(int c) {
		//1桁なら
		if(c / 10 == 0) {
			//子クラスの位置変更
			for(int i=0;i<ITEM_RECIPE_COMBO;i++) {
				// One-digit layout for both digits and all text pieces.
				gRecipeComboNumber[i].transform.localPosition = POSITION_COMBO_NUMBER_1[i];
			}
			for(int i=0;i<ITEM_COMBO_STRING;i++) {
				gRecipeComboString[i].transform.localPosition = POSITION_COMBO_STRING_1[i];
			}
		}
		//2桁なら
		else {
			//子クラスの位置変更
			for(int i=0;i<ITEM_RECIPE_COMBO;i++) {
				gRecipeComboNumber[i].transform.localPosition = POSITION_COMBO_NUMBER_2[i];
			}
			for(int i=0;i<ITEM_COMBO_STRING;i++) {
				gRecipeComboString[i].transform.localPosition = POSITION_COMBO_STRING_2[i];
			}
		}
	}
	
	
	//******************************
	//  startAnimationメソッド
	//
	//  各アニメーション再生
	//******************************
	private void startAnimation(int c) {
		//アニメ番号初期化
		wAnime = 0;
		//先頭の文字
		gRecipeComboString[0].SendMessage("playAnimeX", wAnime++);
		//2桁なら上の桁
		if(c / 10 > 0) {
			// The stagger runs left to right: piece 0 gets 0, the tens digit (if any) 1, the ones
			// digit next, then pieces 1 to 12. For c = 8 that is ones 1 and pieces 2 to 13; for c
			// = 12 tens 1, ones 2 and pieces 3 to 14.
			gRecipeComboNumber[1].SendMessage("playAnime", wAnime++);
		}
		//1の位
		gRecipeComboNumber[0].SendMessage("playAnime", wAnime++);
		//残りの文字
		for(int i=1;i<ITEM_COMBO_STRING;i++) {
			gRecipeComboString[i].SendMessage("playAnime", wAnime++);
		}
	}
	
	
	//******************************
	//  stopAnimationメソッド
	//
	//  各アニメーション停止
	//******************************
	private void stopAnimation() {
		//停止
		for(int i=0;i<ITEM_RECIPE_COMBO;i++) {
			// Every child is told to stop whether or not it is visible; each child only records
			// clips that are actually playing.
			gRecipeComboNumber[i].SendMessage("stop");
		}
		for(int i=0;i<ITEM_COMBO_STRING;i++) {
			gRecipeComboString[i].SendMessage("stop");
		}
	}
	
	
	//******************************
	//  restartAnimationメソッド
	//
	//  各アニメーション再生
	//******************************
	private void restartAnimation() {
		//再開
		for(int i=0;i<ITEM_RECIPE_COMBO;i++) {
			gRecipeComboNumber[i].SendMessage("restart");
		}
		for(int i=0;i<ITEM_COMBO_STRING;i++) {
			gRecipeComboString[i].SendMessage("restart");
		}
	}
	
}
