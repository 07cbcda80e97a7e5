/*
 * Mouse handler for the how-to menu. Hovering over one of seven stacked rects writes that row to
 * data.selectHowto. A right click is reported once as cancel, with mr going 0 idle, 1 pressed, 2
 * reported. setData must run first, since data is null until then.
 */
using UnityEngine;

public class MouseMenuHowto : MouseAction
{
	private MainDataMenu data;
	
	// マウスの座標範囲
	private CommonRect[] rSelect = new CommonRect[] {
		new CommonRect(0.36f, -1.08f, 2.6f, 0.6f),
		new CommonRect(0.36f, -1.78f, 2.6f, 0.6f),
		new CommonRect(0.36f, -2.48f, 2.6f, 0.6f),
		new CommonRect(0.36f, -3.18f, 2.6f, 0.6f),
		new CommonRect(0.36f, -3.88f, 2.6f, 0.6f),
		new CommonRect(0.36f, -4.58f, 2.6f, 0.6f),
		new CommonRect(0.36f, -5.28f, 2.6f, 0.6f),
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
		// 右クリック
		if (mr == 0 && Input.GetMouseButtonDown(1)) mr = 1;
		else if (Input.GetMouseButtonUp(1)) mr = 0;
	}

	/*-------------------------------------------
			マウスカーソル操作
	---------------------------------------------*/
	public void mouseMoveSelect()
	{
		if (isMouseControl()) return;
		
		for (int i = 0; i < rSelect.Length; i++) {
			// Rects are tried from the top and the first hit wins; if the pointer is over none of
			// them, the current selection is left as it is.
			if (rSelect[i].isRect(0f, 0f, pMouse.x, pMouse.y)) {
				data.selectHowto = i;
				break;
			}
		}
	}
	
	/*-------------------------------------------
			キャンセル
	---------------------------------------------*/
	public bool mouseCancel()
	{
		if (isMouseControl()) return false;
		
		// Moving mr from 1 to 2 reports one cancel per press. mouseActionDetail only sets 1 again
		// from 0, which the button release restores.
		if (mr == 1) {
			mr = 2;
			return true;
		}
		return false;
	}
}
