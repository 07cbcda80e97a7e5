/*
 * Wraps one combo digit: it finds its child RecipeComboNumber and forwards sort order, visibility,
 * image choice and clip playback to it. playAnime(i) plays entry i-1 of a two-name list, so
 * stagger numbers 1 and 2 from the combo controller map to game_recipe_combo2 and
 * game_recipe_combo3. stop saves the time of each listed clip that is playing and stops it;
 * restart plays those clips again from the saved times and clears the record.
 */
using UnityEngine;

/////////////////////////////
//  コンボ数クラス
//
//  コンボ数のアニメーション
/////////////////////////////
public class GameRecipeComboDataNumber : MonoBehaviour {

	//子クラス
	private GameObject gComboNumber;
	
	//アニメーション
	private string[] ANIME_NAME;
	/// <summary>
	/// bAnime[i] and sTime[i] belong to ANIME_NAME[i]: a flag set by stop and the time saved with
	/// it.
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
		gComboNumber = transform.Find("RecipeComboNumber").gameObject;
		
		//アニメ名
		ANIME_NAME = new string[] {
			"game_recipe_combo2", "game_recipe_combo3"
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
		// sortingOrder decides draw order among sprites in the same sorting layer; a higher value
		// is drawn on top.
		gComboNumber.renderer.sortingOrder = i;
	}
	
	
	//******************************
	//  playAnimeメソッド
	//
	//  アニメーション設定
	//******************************
	private void playAnime(int i) {
		// i must be 1 or 2: 1 plays game_recipe_combo2 and 2 plays game_recipe_combo3.
		CommonFunction.turnAnime(gComboNumber.animation, ANIME_NAME[i - 1]);
	}
	
	
	//******************************
	//  stopメソッド
	//
	//  ウインドウで隠れたときに呼び出す
	//******************************
	private void stop() {
		//アニメ停止
		for(int i=0;i<ANIME_NAME.Length;i++) {
			if(gComboNumber.animation.IsPlaying(ANIME_NAME[i])) {
				bAnime[i] = true;
				// The time is captured before Stop, since stopping a legacy animation rewinds it.
				sTime[i] = gComboNumber.animation[ANIME_NAME[i]].time;
				gComboNumber.animation.Stop(ANIME_NAME[i]);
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
				// The saved time is restored before Play so the clip picks up where it stopped.
				gComboNumber.animation[ANIME_NAME[i]].time = sTime[i];
				gComboNumber.animation.Play(ANIME_NAME[i]);
			}
		}
	}
	
	
	//******************************
	//  setEnabledメソッド
	//
	//  表示On/Off設定
	//******************************
	private void setEnabled(bool b) {
		gComboNumber.renderer.enabled = b;
	}
	
	
	//******************************
	//  setImageメソッド
	//
	//  画像を設定
	//******************************
	private void setImage(int i) {
		// The digit chosen by the combo controller is forwarded to the child that holds the image.
		gComboNumber.SendMessage("setImage", i);
	}
	
}
