using UnityEngine;

/// <summary>
/// Mouse input for the staff screen, which only handles cancel by right click.
/// </summary>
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
		if (mr == 0 && Input.GetMouseButtonDown(1)) mr = 1;
		else if (Input.GetMouseButtonUp(1)) mr = 0;
	}
	
	/*-------------------------------------------
			キャンセル
	---------------------------------------------*/
	public bool mouseCancel()
	{
		// Returns true once per right press; later calls return false until the button is
		// released.
		if (isMouseControl()) return false;
		
		if (mr == 1) {
			mr = 2;
			return true;
		}
		return false;
	}
}
