/*
 * Mouse handling for the game board: it tracks hover over a guide button and two speed buttons,
 * left and right button states, and which belt cell is under the pointer. mouseAction updates the
 * press state, then mouseMoveFrame and mouseShiftFood move the frame and swap foods in data.belt,
 * notifying the food and frame objects and playing sounds through the AudioSource given by
 * setAudio. mouseStop, mouseSpeedNormal and mouseSpeedAccel each report a press once. setData,
 * setGameFood, setGameWaku and setAudio must be called before use.
 */
using UnityEngine;

public class MouseGameMain : MouseAction {
	//---Include Action
	private const int MOUSE_PRESS_GUIDE 		= 11;
	private const int MOUSE_PRESS_SPEED_NORMAL 	= 21;
	private const int MOUSE_PRESS_SPEED_ACCEL 	= 22;
	private MainDataGame data;
	private GameObject gFood;
	private GameObject gWaku;
	private int	wFood;
	private AudioSource audio;
	//---Rect
	CommonRect rect_waku	= new CommonRect(0f,	-0.18f,	0.64f,	0.37f);
	CommonRect rect_waku0	= new CommonRect(0f,	-0.18f,	0.64f,	0.50f);
	CommonRect rect_guide	= new CommonRect(6.6f, -1.98f, 1.36f, 1.03f);
	CommonRect rect_speed_normal = new CommonRect(5.97f, -2.11f, 0.60f, 0.60f);
	CommonRect rect_speed_accel	 = new CommonRect(5.97f, -1.49f, 0.60f, 0.60f);
	
	public MouseGameMain() {
	}
	
	public void setData(CommonData d) {
		data = d.dataGame;
		setData(d.dataKeyMouse);
	}
	
	public void setGameFood(GameObject g) {
		gFood = g;
	}

	public void setGameWaku(GameObject g) {
		gWaku = g;
	}

	public void setAudio(AudioSource a) {
		audio = a;
	}

	/// <summary>
	/// move is the belt scroll offset; hit tests run only while the pointer is inside rScreen and the
	/// mouse, not the arrow keys, is in control.
	/// </summary>
	public void mouseAction(float move) {
		mouseAction();
		if (!isMouseControl() && rScreen.isRect(0, 0, pMouse.x, pMouse.y)) {
			mouseActionDetail(move);
		}
	}

	void mouseActionDetail(float move) {
		//---MouseOverの判定
		if (rect_guide.isRect(0,0, pMouse.x, pMouse.y)) {
			// Hover flags run in order guide, then speeds, then belt; the first set flag decides
			// which press is recorded.
			data.overGuide = true;
		} else {
			data.overGuide = false;
		}
		// Only the button for the speed not in use can be hovered: normal while accelerated, and
		// the reverse.
		if (data.selectSpeed == GameConst.GUIDE_SPEED_ACCEL && rect_speed_normal.isRect(0,0, pMouse.x, pMouse.y)) {
			data.overSpeedNormal = true;
		} else {
			data.overSpeedNormal = false;
		}
		if (data.selectSpeed == GameConst.GUIDE_SPEED_NORMAL && rect_speed_accel.isRect(0,0, pMouse.x, pMouse.y)) {
			data.overSpeedAccel = true;
		} else {
			data.overSpeedAccel = false;
		}
		//---サウンド、ボタンリリース、ループカウント処理
		if (data.overGuide) {
			// The press state changes only from MOUSE_NONE, so a held button cannot start a second
			// press until released.
			if (ml == MOUSE_NONE && Input.GetMouseButtonDown(MOUSE_LEFT)) {
				ml = MOUSE_PRESS_GUIDE;
			} else if (Input.GetMouseButtonUp(MOUSE_LEFT)) {
				ml = MOUSE_NONE;
			}
		} else if (data.overSpeedNormal) {
			if (ml == MOUSE_NONE && Input.GetMouseButtonDown(MOUSE_LEFT)) {
				ml = MOUSE_PRESS_SPEED_NORMAL;
			} else if (Input.GetMouseButtonUp(MOUSE_LEFT)) {
				ml = MOUSE_NONE;
			}
		} else if (data.overSpeedAccel) {
			if (ml == MOUSE_NONE && Input.GetMouseButtonDown(MOUSE_LEFT)) {
				ml = MOUSE_PRESS_SPEED_ACCEL;
			} else if (Input.GetMouseButtonUp(MOUSE_LEFT)) {
				ml = MOUSE_NONE;
			}
		} else {
			// A left press counts for the belt only when the pointer is over a frame cell; a release
			// counts anywhere.
			if (isLeftClick(move) && ml == MOUSE_NONE && Input.GetMouseButtonDown(MOUSE_LEFT)) {
				ml = MOUSE_PRESS;
			} else if (Input.GetMouseButtonUp(MOUSE_LEFT)) {
				ml = MOUSE_NONE;
			}
			// The right button is tracked only in this branch, so right clicks over the buttons
			// are ignored.
			if(mr == MOUSE_NONE && Input.GetMouseButtonDown(MOUSE_RIGHT)){
				mr = MOUSE_PRESS;
			} else if(Input.GetMouseButtonUp(MOUSE_RIGHT)){
				mr = MOUSE_NONE;
			}
		}
	}
	
	private bool isLeftClick(float move) {
		// Scans 5 rows by 7 columns from the highest row and column down; where rects overlap, the
		// first hit wins.
		for (int i = 4; i >= 0; i--) {
			for (int j = 6; j >= 0; j--) {
				if (i == 0) { //---手前
					// Example: move 0, row 1, column 2 gives offset x 1.24 - 0.18 + 1.28 - 0.08 =
					// 2.26, y -3.29 - 0.34 = -3.63; row 0 adds 0.13 to y.
					if (rect_waku0.isRect(move + 1.24f - 0.18f * i + 0.64f * j - 0.08f, -3.29f - 0.34f * i + 0.13f, pMouse.x, pMouse.y)) {
						return true;
					}
				} else {
					if (rect_waku.isRect(move + 1.24f - 0.18f * i + 0.64f * j - 0.08f, -3.29f - 0.34f * i, pMouse.x, pMouse.y)) {
						return true;
					}
				}
			}
		}
		return false;
	}
	
	public void mouseMoveFrame(float move) {
		if (isMouseControl())
			return;
		// Same scan and offsets as isLeftClick; a hit writes its column to frame.x and row to
		// frame.y, and no hit leaves the frame unchanged.
		for (int i = 4; i >= 0; i--) {
			for (int j = 6; j >= 0; j--) {
				if (i == 0) { //---手前
					if(rect_waku0.isRect(move + 1.24f - 0.18f * i + 0.64f * j - 0.08f, -3.29f - 0.34f * i + 0.13f, pMouse.x, pMouse.y)) {
						data.frame.x = j;
						data.frame.y = i;
						return;
					}
				} else {
					if(rect_waku.isRect(move + 1.24f - 0.18f * i + 0.64f * j - 0.08f, -3.29f - 0.34f * i, pMouse.x, pMouse.y)) {
						data.frame.x = j;
						data.frame.y = i;
						return;
					}
				}
			}
		}
	}

	public void mouseShiftFood(AudioClip[] sound) {
		// wFood is only scratch space for the swaps below.
		wFood = 0;
		if (isMouseControl())
			return;
		if (ml == MOUSE_PRESS) {
			// Moving to MOUSE_PRESS_AFTER makes a press act once; it returns to MOUSE_NONE only on
			// release.
			ml = MOUSE_PRESS_AFTER;
			if (data.frame.select) {
				// Extended selection swaps the whole column x with column sx over all 5 rows of
				// data.belt, indexed column first.
				if (data.frame.extend) { //---全行移動
					for (int i = 0; i < 5; i++) {
						wFood = data.belt[data.frame.x, i];
						data.belt[data.frame.x, i] = data.belt[data.frame.sx, i];
						data.belt[data.frame.sx, i] = wFood;
					}
				} else {
					wFood = data.belt[data.frame.x, data.frame.y];
					data.belt[data.frame.x, data.frame.y] = data.belt[data.frame.sx, data.frame.sy];
					data.belt[data.frame.sx, data.frame.sy] = wFood;
				}
				// The food and frame objects are told to redraw after the belt and selection
				// change.
				gFood.SendMessage("changeFood");
				data.frame.clearSelect();
				gWaku.SendMessage("setWaku");
				audio.PlayOneShot(sound[GameConst.SE_GAME_CHANGE]);
			} else {
				data.frame.setSelet();
				gWaku.SendMessage("setWaku");
				audio.PlayOneShot(sound[GameConst.SE_GAME_SELECT]);
			}
		} else if (mr == MOUSE_PRESS) {
			// Right press runs only when no left press was handled this frame.
			mr = MOUSE_PRESS_AFTER;
			if (data.frame.select) {
				data.frame.clearSelect();
				gWaku.SendMessage("setWaku");
				audio.PlayOneShot(sound[GameConst.SE_GAME_CANCEL]);
			} else {
				data.frame.changeSelect();
				gWaku.SendMessage("setWaku");
				audio.PlayOneShot(sound[GameConst.SE_GAME_FRAME_CHANGE]);
			}
		}
	}
	
	public bool mouseStop() {
		if (isMouseControl())
			return false;
		if (ml == MOUSE_PRESS_GUIDE) {
			// MOUSE_PRESS_AFTER keeps a held press from reporting stop again.
			ml = MOUSE_PRESS_AFTER;
			return true;
		}
		return false;
	}

	public bool mouseSpeedNormal() {
		if (isMouseControl())
			return false;
		if (ml == MOUSE_PRESS_SPEED_NORMAL) {
			// MOUSE_NONE does not retrigger, since GetMouseButtonDown is true only in the frame
			// the button went down.
			ml = MOUSE_NONE;
			data.overSpeedNormal = false;
			return true;
		}
		return false;
	}
	
	public bool mouseSpeedAccel() {
		if (isMouseControl())
			return false;
		if (ml == MOUSE_PRESS_SPEED_ACCEL) {
			ml = MOUSE_NONE;
			data.overSpeedAccel = false;
			return true;
		}
		return false;
	}

}
