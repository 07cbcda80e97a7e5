/*
 * Mouse handler for stage select with ten cells in two columns: indices 0 to 4 are the left column
 * at 0.41 and 5 to 9 the right at 1.71, with rows 0.94 apart. Hover writes data.selectStage. A
 * left click only counts over a cell, a right click counts anywhere, and each is reported once.
 */
using UnityEngine;

public class MouseMenuStage : MouseAction
{
	private MainDataMenu data;
	
	// マウスの座標範囲
	private CommonRect[] rSelect = new CommonRect[] {
		new CommonRect(0.41f, -1.18f, 1.2f, 0.9f),
		new CommonRect(0.41f, -2.12f, 1.2f, 0.9f),
		new CommonRect(0.41f, -3.06f, 1.2f, 0.9f),
		new CommonRect(0.41f, -4.00f, 1.2f, 0.9f),
		new CommonRect(0.41f, -4.94f, 1.2f, 0.9f),
		new CommonRect(1.71f, -1.18f, 1.2f, 0.9f),
		new CommonRect(1.71f, -2.12f, 1.2f, 0.9f),
		new CommonRect(1.71f, -3.06f, 1.2f, 0.9f),
		new CommonRect(1.71f, -4.00f, 1.2f, 0.9f),
		new CommonRect(1.71f, -4.94f, 1.2f, 0.9f)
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
			// The left button is tracked only while over a cell. The right button is tracked every
			// frame, so cancel works anywhere on screen.
			if (ml == 0 && Input.GetMouseButtonDown(0)) ml = 1;
			else if (Input.GetMouseButtonUp(0)) ml = 0;
		}
		// 右クリック
		if (mr == 0 && Input.GetMouseButtonDown(1)) mr = 1;
		else if (Input.GetMouseButtonUp(1)) mr = 0;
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
				// The cell index goes straight into data.selectStage; for example a pointer in the
				// right column's second row gives 6.
				data.selectStage = i;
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
		
		// ml moves from 1 to 2 so one press confirms once; it returns to 0 only on a left release
		// over a cell.
		if (ml == 1) {
			ml = 2;
			return true;
		}
		return false;
	}
	
	/*-------------------------------------------
			キャンセル
	---------------------------------------------*/
	public bool mouseCancel()
	{
		if (isMouseControl()) return false;
		
		// Same single-shot rule for cancel: mr 1 becomes 2 and stays there until a right release
		// anywhere.
		if (mr == 1) {
			mr = 2;
			return true;
		}
		return false;
	}
}
