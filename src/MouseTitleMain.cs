/*
 * Mouse handler for the title, where a left click anywhere confirms; ml goes 0, 1 on press, 2 once
 * reported.
 */
using UnityEngine;

public class MouseTitleMain : MouseAction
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
		// 左クリック
		if (ml == 0 && Input.GetMouseButtonDown(0)) ml = 1;
		else if (Input.GetMouseButtonUp(0)) ml = 0;
	}
	
	/*-------------------------------------------
			決定
	---------------------------------------------*/
	public bool mouseOK()
	{
		if (isMouseControl()) return false;
		
		// Returns true once per press: the 2 state blocks repeats until the release resets ml to
		// 0.
		if (ml == 1) {
			ml = 2;
			return true;
		}
		return false;
	}
}
