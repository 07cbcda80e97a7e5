/*
 * Wraps one text piece of the combo display: the child RecipeComboString receives sort order,
 * visibility and image, and plays one of fourteen clip names. The name list holds
 * game_recipe_combo1 at index 0 and game_recipe_combo3 to game_recipe_combo15 at indices 1 to 13.
 * playAnimeX(i) indexes that list directly and is used for the leading piece, while playAnime(i)
 * indexes i-1 for the pieces that follow the digits in the stagger. stop records and stops every
 * playing listed clip, and restart resumes each recorded one from its saved time.
 */
using UnityEngine;

/////////////////////////////
//  コンボ文字クラス
//
//  コンボ文字のアニメーション
/////////////////////////////
public class GameRecipeComboDataString : MonoBehaviour {

	//子クラス
	private GameObject gComboString;
	
	//アニメーション
	private string[] ANIME_NAME;
	/// <summary>
	/// bAnime[i] and sTime[i] track ANIME_NAME[i] between stop and restart.
	/// </summary>
	private bool[] bAnime;
	private float[] sTime;
	
	
	//******************************
	//  awakeメソッド
	//
	//  初期化処理
	//******************************
	private void Awake() {
		//子クラス取得
		gComboString = transform.Find("RecipeComboString").gameObject;
		
		//アニメ名
		ANIME_NAME = new string[] {
			"game_recipe_combo1",
			"game_recipe_combo3", "game_recipe_combo4", "game_recipe_combo5", "game_recipe_combo6", "game_recipe_combo7", "game_recipe_combo8", "game_recipe_combo9", "game_recipe_combo10", "game_recipe_combo11", "game_recipe_combo12", "game_recipe_combo13", "game_recipe_combo14", "game_recipe_combo15"
		};
		
		//アニメーション固有にする
		bAnime = new bool[ANIME_NAME.Length];
		sTime = new float[ANIME_NAME.Length];
		for(int i=0;i<ANIME_NAME.Length;i++) {
			bAnime[i] = false;
			sTime[i] = 0f;
		}
	}
	
	
	// Use this for initialization
	private void Start() {
		
	}
	
	
	// Update is called once per frame
	private void Update() {
		
	}
	
	
	//******************************
	//  setOrderメソッド
	//
	//  表示順設定
	//******************************
	private void setOrder(int i) {
		// Higher sortingOrder draws above lower ones in the same sorting layer.
		gComboString.renderer.sortingOrder = i;
	}
	
	
	//******************************
	//  playAnimeXメソッド
	//
	//  アニメーション設定
	//******************************
	private void playAnimeX(int i) {
		// The combo controller sends 0 here, which plays game_recipe_combo1.
		CommonFunction.turnAnime(gComboString.animation, ANIME_NAME[i]);
	}
	
	
	//******************************
	//  playAnimeメソッド
	//
	//  アニメーション設定
	//******************************
	private void playAnime(int i) {
		// Stagger numbers 2 to 14 arrive here: for c = 8 the pieces get 2 to 13, indexing 1 to 12
		// and playing game_recipe_combo3 to game_recipe_combo14; for c = 12 they get 3 to 14 and
		// play game_recipe_combo4 to game_recipe_combo15.
		CommonFunction.turnAnime(gComboString.animation, ANIME_NAME[i - 1]);
	}
	
	
	//******************************
	//  stopメソッド
	//
	//  ウインドウで隠れたときに呼び出す
	//******************************
	private void stop() {
		//アニメ停止
		for(int i=0;i<ANIME_NAME.Length;i++) {
			if(gComboString.animation.IsPlaying(ANIME_NAME[i])) {
				bAnime[i] = true;
				// The time is read before Stop because Stop rewinds the clip.
				sTime[i] = gComboString.animation[ANIME_NAME[i]].time;
				gComboString.animation.Stop(ANIME_NAME[i]);
			}
		}
	}
	
	
	//******************************
	//  restartメソッド
	//
	//  ウインドウが消えたら呼び出す
	//******************************
	private void restart() {
		//アニメ再開
		for(int i=0;i<ANIME_NAME.Length;i++) {
			if(bAnime[i]) {
				bAnime[i] = false;
				// The flag is cleared and the saved time set before Play, so one stop allows
				// exactly one resume.
				gComboString.animation[ANIME_NAME[i]].time = sTime[i];
				gComboString.animation.Play(ANIME_NAME[i]);
			}
		}
	}
	
	
	//******************************
	//  setEnabledメソッド
	//
	//  表示On/Off設定
	//******************************
	private void setEnabled(bool b) {
		// Only the child renderer is toggled; animations keep their state.
		gComboString.renderer.enabled = b;
	}
	
	
	//******************************
	//  setImageメソッド
	//
	//  画像を設定
	//******************************
	private void setImage(int i) {
		gComboString.SendMessage("setImage", i);
	}
	
}
