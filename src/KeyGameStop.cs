/*
 * Key input for the pause menu. Only the vertical, OK and cancel keys are enabled, and moveSelect
 * steps game.selectStop between STOP_REGAME and STOP_REMENU.
 */
using UnityEngine;

public class KeyGameStop : KeyAction {

	//---------------------------------------------
	// 定数
	//---------------------------------------------
	private const float KEY_INTERVAL = 0.25f;	// キー押下時の時間差

	//---------------------------------------------
	// ゲームデータ
	//---------------------------------------------
	private MainDataGame		game;

//-----------------------------------------------------------------------------
// Public
//-----------------------------------------------------------------------------
	public void setData ( CommonData d) {

		KeyUseData		kd	= new KeyUseData();
		
		kd.interval		= KEY_INTERVAL;
		kd.bVertical	= true;
		kd.bOK			= true;
		kd.bCancel		= true;
		
		setData( d.dataKeyMouse, kd);
		
		//--- データを取得
		game		= d.dataGame;
	}

//-----------------------------------------------------------------------------
// Protected
//-----------------------------------------------------------------------------
	protected override void moveSelect ( bool loop, int direction) {
		// The ++ and -- assume the options are consecutive integers from STOP_REGAME up to
		// STOP_REMENU. With loop set, the selection wraps between the two ends; LEFT and RIGHT
		// change nothing.
		switch ( direction) {
			case UP :
				//--- 上移動
				if ( game.selectStop == GameConst.STOP_REGAME) {
					if ( loop) {
						game.selectStop	= GameConst.STOP_REMENU;
					}
				} else {
					game.selectStop--;
				}
				break;
			case DOWN :
				//--- 下移動
				if ( game.selectStop == GameConst.STOP_REMENU) {
					if ( loop) {
						game.selectStop	= GameConst.STOP_REGAME;
					}
				} else {
					game.selectStop++;
				}
				break;
		}
	}
}
