/*
 * Mouse handling for the pause menu with three stacked options: hovering an option sets
 * data.selectStop to its index, and mouseOK and mouseCancel each report a left or right press
 * once.
 */
using UnityEngine;

public class MouseGameStop : MouseAction {
	private MainDataGame data;
	//---Rect
	CommonRect[] rect_select = {
		new CommonRect(0.8f, -1.5f, 2.83f, 0.81f),
		new CommonRect(0.8f, -2.7f, 2.83f, 0.81f),
		new CommonRect(0.8f, -3.9f, 2.83f, 0.81f)
	};

	public MouseGameStop() {
	}
	
	public void setData(CommonData d) {
		data	= d.dataGame;
		setData(d.dataKeyMouse);
	}

	protected override void mouseActionDetail() {
		//---サウンド、ボタンリリース、ループカウント処理
		if (isLeftClick()) {
			// States are 0 for none, 1 for pressed and 2 for consumed; left press and release are
			// seen only over an option.
			if (ml == 0 && Input.GetMouseButtonDown(0)) {
				ml = 1;
			} else if (Input.GetMouseButtonUp(0)) {
				ml = 0;
			}
		}
		// Right press and release are tracked anywhere on screen.
		if(mr == 0 && Input.GetMouseButtonDown(1)){
			mr = 1;
		} else if(Input.GetMouseButtonUp(1)){
			mr = 0;
		}
	}
	
	private bool isLeftClick() {
		for (int i = 0; i < rect_select.Length; i++) {
			if (rect_select[i].isRect(0, 0, pMouse.x, pMouse.y)) {
				return true;
			}
		}
		return false;
	}
	
	public void mouseMoveSelect() {
		if (isMouseControl())
			return;
		//---MOUSE選択
		for (int i = 0; i < rect_select.Length; i++) {
			// No break, so if rects overlapped the later option would win.
			if (rect_select[i].isRect(0, 0, pMouse.x, pMouse.y)) {
				data.selectStop = i;
			}
		}
	}

	public bool mouseOK() {
		if (isMouseControl())
			return false;
		if (ml == 1) {
			// State 2 keeps the press from reporting again until the button is released.
			ml = 2;
			return true;
		}
		return false;
	}

	public bool mouseCancel() {
		if (isMouseControl())
			return false;
		if (mr == 1) {
			mr = 2;
			return true;
		}
		return false;
	}

}
