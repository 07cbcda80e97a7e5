/*
 * Mouse handler for the staff screen, which only reports a right click as cancel. The press state
 * goes MOUSE_NONE, MOUSE_PRESS, MOUSE_PRESS_AFTER.
 */
using UnityEngine;

public class MouseMenuStaff : MouseAction
{
	/*-------------------------------------------
			共通データ設定
	---------------------------------------------*/
	public void setData(CommonData d)
	{
		setData(d.dataKeyMouse);
	}

	/*-------------------------------------------
			MouseAction
	---------------------------------------------*/
	protected override void mouseActionDetail()
	{
		// 右クリック
		if (mr == MOUSE_NONE && Input.GetMouseButtonDown(MOUSE_RIGHT)) mr = MOUSE_PRESS;
		else if (Input.GetMouseButtonUp(MOUSE_RIGHT)) mr = MOUSE_NONE;
	}
	
	/*-------------------------------------------
			キャンセル
	---------------------------------------------*/
	public bool mouseCancel()
	{
		if (isMouseControl()) return false;
		
		// The first query after a press returns true and marks it used; later queries stay false
		// until a release resets mr.
		if (mr == MOUSE_PRESS) {
			mr = MOUSE_PRESS_AFTER;
			return true;
		}
		return false;
	}
}
