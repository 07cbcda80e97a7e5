/*
 * Mouse handler for the main menu's five rows. Hovering writes the row index to data.selectMain,
 * and a left press over a row is reported once through mouseOK. Each row is shifted 0.15 right and
 * 0.95 lower than the one above. setData must supply the shared menu data before use.
 */
using UnityEngine;

public class MouseMenuMain : MouseAction
{
	private MainDataMenu data;
	
	// マウスの座標範囲
	private CommonRect[] rSelect = new CommonRect[] {
		new CommonRect(0.40f, -1.20f, 2.83f, 0.81f),
		new CommonRect(0.55f, -2.15f, 2.83f, 0.81f),
		new CommonRect(0.70f, -3.10f, 2.83f, 0.81f),
		new CommonRect(0.85f, -4.05f, 2.83f, 0.81f),
		new CommonRect(1.00f, -5.00f, 2.83f, 0.81f),
	};

	/*-------------------------------------------
			共通データ設定
	---------------------------------------------*/
	public void setData(CommonData d)
	{
		data = d.dataMenu;
		setData(d.dataKeyMouse);
	}

	/*-------------------------------------------
			MouseAction
	---------------------------------------------*/
	protected override void mouseActionDetail()
	{
		// 左クリック
		if (isLeftClick()) {
			// Press and release are only tracked while the pointer is over a row. A release made
			// off the rows leaves ml as it was until the pointer returns and the button comes up
			// there.
			if (ml == MOUSE_NONE && Input.GetMouseButtonDown(MOUSE_LEFT)) ml = MOUSE_PRESS;
			else if (Input.GetMouseButtonUp(MOUSE_LEFT)) ml = MOUSE_NONE;
		}
	}
	
	/*-------------------------------------------
			左クリック：判定
	---------------------------------------------*/
	private bool isLeftClick()
	{
		if (isMouseControl()) return false;
		
		for (int i = 0; i < rSelect.Length; i++) {
			if (rSelect[i].isRect(0f, 0f, pMouse.x, pMouse.y)) {
				return true;
			}
		}
		return false;
	}
	
	/*-------------------------------------------
			マウスカーソル操作
	---------------------------------------------*/
	public void mouseMoveSelect()
	{
		if (isMouseControl()) return;
		
		for (int i = 0; i < rSelect.Length; i++) {
			if (rSelect[i].isRect(0f, 0f, pMouse.x, pMouse.y)) {
				data.selectMain = i;
				break;
			}
		}
	}
	
	/*-------------------------------------------
			決定
	---------------------------------------------*/
	public bool mouseOK()
	{
		if (isMouseControl()) return false;
		
		// MOUSE_PRESS becomes MOUSE_PRESS_AFTER so a held button confirms only once; the release
		// in mouseActionDetail resets it to MOUSE_NONE.
		if (ml == MOUSE_PRESS) {
			ml = MOUSE_PRESS_AFTER;
			return true;
		}
		return false;
	}
}
