/*
 * Handles key input for the main play screen. It moves the cursor in the shared MainDataGame,
 * swaps belt contents on a second select, and asks the food and frame objects to redraw. setData,
 * setGameFood, setGameWaku and setAudio must all run before keyShiftFood, which uses game, gFood,
 * gWaku and audio.
 */
using UnityEngine;

public class KeyGameMain : KeyAction {

	//---------------------------------------------
	// 定数
	//---------------------------------------------
	private const float KEY_INTERVAL = 0.2f;	// キー押下時の時間差

	//---------------------------------------------
	// ゲームデータ
	//---------------------------------------------
	private MainDataGame		game;

	//---------------------------------------------
	// オブジェクト
	//---------------------------------------------
	private GameObject			gFood;
	private GameObject			gWaku;

	//---------------------------------------------
	// ワーク
	//---------------------------------------------
	private int					wFood;

	private AudioSource			audio;

//-----------------------------------------------------------------------------
// Public
//-----------------------------------------------------------------------------
	public void setData ( CommonData d) {

		KeyUseData		kd	= new KeyUseData();

		kd.interval		= KEY_INTERVAL;
		kd.bHorizontal	= true;
		kd.bVertical	= true;
		kd.bOK			= true;
		kd.bCancel		= true;
		kd.bSpace		= true;
		kd.bGroupLeft	= true;
		kd.bGroupRight	= true;

		setData( d.dataKeyMouse, kd);
		
		//--- データを取得
		game		= d.dataGame;
	}

	public void setGameFood ( GameObject g) {
		//--- シャベルを取得
		gFood		= g;
	}

	public void setGameWaku ( GameObject g) {
		//--- 枠を取得
		gWaku		= g;
	}

	public void setAudio ( AudioSource a) {
		audio		= a;
	}

//-----------------------------------------------------------------------------
// Protected
//-----------------------------------------------------------------------------
	protected override void moveSelect ( bool loop, int direction) {
		// Keeps the cursor within columns 0 to 6 and rows 0 to 4. At an edge it wraps to the other
		// end only when loop is true; otherwise it stays put. Example: x at 6 with RIGHT becomes 0
		// if loop is true, or stays 6 if not.
		switch ( direction) {
			case UP :
				//--- 上移動
				if ( game.frame.y == 0) {
					if ( loop) {
						game.frame.y	= 4;
					}
				} else {
					game.frame.y--;
				}
				break;
			case DOWN :
				//--- 下移動
				if ( game.frame.y == 4) {
					if ( loop) {
						game.frame.y	= 0;
					}
				} else {
					game.frame.y++;
				}
				break;
			case LEFT :
				//--- 左移動
				if ( game.frame.x == 0) {
					if ( loop) {
						game.frame.x	= 6;
					}
				} else {
					game.frame.x--;
				}
				break;
			case RIGHT :
				//--- 右移動
				if ( game.frame.x == 6) {
					if ( loop) {
						game.frame.x	= 0;
					}
				} else {
					game.frame.x++;
				}
				break;
		}
	}

	public void keyShiftFood ( AudioClip[] sound) {
		//--- ワーク初期化
		wFood	= 0;

		// The branch fires only while the key state is ON, so setting it to HOLD makes it run once
		// per press. Select is checked before cancel, so one call handles at most one of them.
		if ( data.key[KeyCtrl.SELECT] == ON) {
			//--- 空白キー押す
			data.key[KeyCtrl.SELECT]	= HOLD;
			// On the second press, the cursor x,y and the stored sx,sy swap contents: a whole
			// column in extend mode, or one cell otherwise. wFood holds one value during each
			// swap.
			if ( game.frame.select) {
				//--- 2回目
				if ( game.frame.extend) {
					//--- 縦
					for( int i=0; i<GameConst.FOOD_BELT_Y; i++ ){
						//--- 現在位置と選択位置を入れ替え
						wFood						= game.belt[game.frame.x,i];
						game.belt[game.frame.x,i]	= game.belt[game.frame.sx,i];
						game.belt[game.frame.sx,i]	= wFood;
					}
				} else {
					//--- 横
					//--- 現在位置と選択位置を入れ替え
					wFood						= game.belt[game.frame.x,game.frame.y];
					game.belt[game.frame.x,game.frame.y]	= game.belt[game.frame.sx,game.frame.sy];
					game.belt[game.frame.sx,game.frame.sy]	= wFood;
				}

				// The belt has already changed when the food object is told to redraw. The
				// selection is cleared before setWaku, so the board then shows only the cursor.
				gFood.SendMessage( "changeFood");

				//--- 枠を取る
				game.frame.clearSelect();
				gWaku.SendMessage( "setWaku");

				audio.PlayOneShot( sound[CommonSound.SELECT_FOOD]);
			} else {
				//--- 選択枠を設定
				game.frame.setSelet();
				
				//--- 枠を表示
				gWaku.SendMessage( "setWaku");

				audio.PlayOneShot( sound[CommonSound.SELECT_BOX]);
			}
		} else if ( data.key[KeyCtrl.CANCEL] == ON) {
			//--- キャンセルボタン
			data.key[KeyCtrl.CANCEL]	= HOLD;
			// If a selection exists, cancel clears it; otherwise it calls changeSelect and plays
			// the FAIL sound.
			if ( game.frame.select) {
				//--- 選択枠を取る
				game.frame.clearSelect();

				//--- 枠を表示
				gWaku.SendMessage( "setWaku");

				audio.PlayOneShot( sound[CommonSound.SELECT_BOX_OFF]);
			} else {
				//--- 移動中
				game.frame.changeSelect();

				//--- 枠を表示
				gWaku.SendMessage( "setWaku");

				audio.PlayOneShot( sound[CommonSound.FAIL]);
			}
		}
	}

	/// <summary>
	/// Returns false when normal speed is already selected, so only a change is reported; otherwise
	/// it returns keyGroupLeft. keySpeedAccel does the same with keyGroupRight.
	/// </summary>
	public bool keySpeedNormal () {
		if ( game.selectSpeed == GameConst.GUIDE_SPEED_NORMAL) {
			return false;
		}
		return keyGroupLeft();
	}

	public bool keySpeedAccel () {
		if ( game.selectSpeed == GameConst.GUIDE_SPEED_ACCEL) {
			return false;
		}
		return keyGroupRight();
	}

}
