/*
 * Lays out six ingredient frames in two rows of three and sets each frame's image and ingredient
 * from a StatusCard. setInitFood stores the card and a copy of its display flag; empty positions
 * (GameConst.FOOD_NONE) get a faint frame, others a normal frame, with a FOOD_HATENA placeholder
 * when display is off. turn and turnHalf switch frames to the glowing image while the card's cook
 * count is above 0, and turnHalf shows the real ingredients once the card's display flag reads
 * true while the stored copy is still false.
 */
using UnityEngine;

///////////////////////////////
//  レシピ食材クラス
//
//  レシピ型に表示する食材の親クラス
///////////////////////////////
public class GameRecipeFood : MonoBehaviour {

	//定数
	private const int WAKU_NOSTOCK = 0;		//調理前普通の枠
	/// <summary>
	/// Values are image numbers sent to each frame with setImage.
	/// </summary>
	private const int WAKU_STOCK = 1;		//調理済光る枠
	private const int WAKU_NONE = 2;		//調理前薄い枠
	
	/// <summary>
	/// Stored by setInitFood and read again by turn and turnHalf.
	/// </summary>
	StatusCard card;
	
	//枠表示位置
	private Vector3[] POSITION_FOOD_WAKU;
	
	//プレハブ
	public GameObject preFoodWaku;
	
	//子クラス
	private GameObject[] gFoodWaku;
	
	//表示制御
	bool display;
	
	
	//******************************
	//  awakeメソッド
	//
	//  初期化処理
	//******************************
	private void Awake() {
		//枠表示位置
		POSITION_FOOD_WAKU = new Vector3[] {
			new Vector3(0f, 0f, 0f), new Vector3(0.34f, 0f, 0f), new Vector3(0.68f, 0f, 0f), new Vector3(0f, -0.34f, 0f), new Vector3(0.34f, -0.34f, 0f), new Vector3(0.68f, -0.34f, 0f)
		};
		
		//プレハブ生成
		gFoodWaku = new GameObject[POSITION_FOOD_WAKU.Length];
		// Frames form a grid: x 0, 0.34 and 0.68, with the second row 0.34 lower.
		for(int i=0;i<POSITION_FOOD_WAKU.Length;i++) {
			gFoodWaku[i] = Instantiate(preFoodWaku) as GameObject;
			gFoodWaku[i].transform.parent = transform;
			gFoodWaku[i].transform.localPosition = POSITION_FOOD_WAKU[i];
		}
	}
	
	
	// Use this for initialization
	private void Start() {
		
	}
	
	
	// Update is called once per frame
	private void Update() {
		
	}
	
	
	//******************************
	//  setInitFoodメソッド
	//
	//  初期化情報を設定
	//******************************
	private void setInitFood(StatusCard c) {
		//カード記録
		card = c;
		
		//表示状態を保存
		display = card.display;
		
		//背景枠
		setInitFoodWaku();
		
		//カード情報より食材の表示
		setFood();
	}
	
	
	//******************************
	//  setInitFoodWakuメソッド
	//
	//  枠の設定
	//******************************
	private void setInitFoodWaku() {
		// Six positions, matching the six frames; the card's food array is read at the same
		// indices.
		for(int i=0;i<6;i++) {
			if(card.food[i] == GameConst.FOOD_NONE) {
				gFoodWaku[i].SendMessage("setImage", WAKU_NONE);
				// Empty positions get food 0 alongside the faint frame.
				gFoodWaku[i].SendMessage("setFood", 0);
			}
			else {
				gFoodWaku[i].SendMessage("setImage", WAKU_NOSTOCK);
				//食材を表示しない場合にはメッセージ送信
				if(!display) {
					// While hidden, a filled position shows the placeholder; setFood below then
					// sends nothing because display is false.
					gFoodWaku[i].SendMessage("setFood", GameConst.FOOD_HATENA);
				}
			}
		}
	}
	
	
	//******************************
	//  setFoodメソッド
	//
	//  食材の設定
	//******************************
	private void setFood() {
		for(int i=0;i<6;i++) {
			// Real ingredients are sent only when display is on.
			if(card.food[i] > 0 && display) {
				gFoodWaku[i].SendMessage("setFood", card.food[i]);
			}
		}
	}
	
	
	//******************************
	//  turnメソッド
	//
	//  タイムリミット開始
	//******************************
	private void turn() {
		//調理中なら枠だけ変更
		if(card.cook > 0) {
			// While cooking, turn lights every filled frame; turnHalf then narrows this to the
			// ingredients whose foodstock entry is true.
			for(int i=0;i<6;i++) {
				if(card.food[i] > 0) {
					gFoodWaku[i].SendMessage("setImage", WAKU_STOCK);
				}
			}
		}
		//調理前なら再設定
		else {
			// Before cooking, frames follow foodstock: glowing when stocked, normal otherwise.
			setFoodWaku();
		}
	}
	
	
	//******************************
	//  turnHalfメソッド
	//
	//  レシピ表示開始
	//******************************
	private void turnHalf() {
		//調理中だけ処理をする
		if(card.cook > 0) {
			//とりあえず再設定
			setFoodWaku();
			//調理前のパターンでなく、調理後なら再表示
			if(!display && card.display) {
				// The stored copy is updated so the ingredients are revealed only once.
				display = card.display;
				setFood();
			}
		}
	}
	
	
	//******************************
	//  setFoodWakuメソッド
	//
	//  調理中枠の設定
	//******************************
	private void setFoodWaku() {
		// Empty positions are skipped and keep their faint frame.
		for(int i=0;i<6;i++) {
			if(card.food[i] > 0) {
				if(card.foodstock[i]) {
					gFoodWaku[i].SendMessage("setImage", WAKU_STOCK);
				}
				else {
					gFoodWaku[i].SendMessage("setImage", WAKU_NOSTOCK);
				}
			}
		}
	}
	
	
	//******************************
	//  setEnabledメソッド
	//
	//  各オブジェクト表示On/Off
	//******************************
	private void setEnabled(bool b) {
		for(int i=0;i<6;i++) {
			// The flag is passed to every frame, including empty ones.
			gFoodWaku[i].SendMessage("setEnabled", b);
		}
	}
	
}
