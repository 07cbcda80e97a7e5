using UnityEngine;

/// <summary>
/// Base key handler: keyAction reads the keys the screen enables into the shared key states,
/// the other methods use them up.
/// </summary>
public class KeyAction {

	//---------------------------------------------
	// 定数
	//---------------------------------------------
	protected const int UP		= 0;	// 方向
	protected const int DOWN	= 1;
	protected const int LEFT	= 2;
	protected const int RIGHT	= 3;

	protected const int OFF		= 0;	// キーの状態
	protected const int ON		= 1;
	protected const int HOLD	= 2;

	// KeyCtrl の順
	private static readonly KeyCode[] KEY_CODE = {
		KeyCode.UpArrow, KeyCode.DownArrow, KeyCode.LeftArrow, KeyCode.RightArrow,
		KeyCode.Return, KeyCode.Escape, KeyCode.Space, KeyCode.Q, KeyCode.W
	};

	//---------------------------------------------
	// データ
	//---------------------------------------------
	protected KeyMouseData	data;
	private KeyUseData		use;
	private bool[]			bUse;
	private float			wTime;		// 最後に移動した時間

//-----------------------------------------------------------------------------
// Public
//-----------------------------------------------------------------------------
	/// <summary>
	/// Keys still held from the last screen become HOLD, so they do not fire here.
	/// </summary>
	public void start () {
		for ( int i=0; i<KeyCtrl.ITEM_KEY; i++) {
			data.key[i]	= Input.GetKey( KEY_CODE[i]) ? HOLD : OFF;
		}
		wTime	= Time.time;
	}

	public void keyAction () {
		for ( int i=0; i<KeyCtrl.ITEM_KEY; i++) {
			if ( !bUse[i]) continue;
			if ( !Input.GetKey( KEY_CODE[i])) {
				data.key[i]	= OFF;
			} else if ( data.key[i] == OFF) {
				data.key[i]	= ON;
				//--- 矢印キー：マウスより優先
				if ( i <= KeyCtrl.RIGHT) {
					data.keyArrowPress	= true;
				}
			}
		}
	}

	/// <summary>
	/// A new press moves and wraps at the ends; a held key moves again every interval and stops
	/// at the ends.
	/// </summary>
	public void keyMoveSelect () {
		for ( int i=UP; i<=RIGHT; i++) {
			if ( !bUse[i]) continue;
			if ( data.key[i] == ON) {
				data.key[i]	= HOLD;
				wTime		= Time.time;
				moveSelect( true, i);
			} else if ( data.key[i] == HOLD && Time.time - wTime > use.interval) {
				wTime		= Time.time;
				moveSelect( false, i);
			}
		}
	}

	public bool keyOK () {
		return isKey( KeyCtrl.OK);
	}

	public bool keyCancel () {
		return isKey( KeyCtrl.CANCEL);
	}

	public bool keyGroupLeft () {
		return isKey( KeyCtrl.GROUP_LEFT);
	}

	public bool keyGroupRight () {
		return isKey( KeyCtrl.GROUP_RIGHT);
	}

//-----------------------------------------------------------------------------
// Protected
//-----------------------------------------------------------------------------
	protected void setData ( KeyMouseData d, KeyUseData u) {
		data	= d;
		use		= u;
		bUse	= new bool[] {
			u.bVertical, u.bVertical, u.bHorizontal, u.bHorizontal,
			u.bOK, u.bCancel, u.bSpace, u.bGroupLeft, u.bGroupRight
		};
	}

	protected virtual void moveSelect ( bool loop, int direction) {}

//-----------------------------------------------------------------------------
// Private
//-----------------------------------------------------------------------------
	//--- 押した時に一回だけ true
	private bool isKey ( int i) {
		if ( bUse[i] && data.key[i] == ON) {
			data.key[i]	= HOLD;
			return true;
		}
		return false;
	}
}
