/*
 * Mouse input for the end screen. ml is 0 when idle and 1 after a fresh left click.
 */
using UnityEngine;

public class MouseGameEnd : MouseAction {

	public void setData ( CommonData d) {
		setData( d.dataKeyMouse);
	}
	
	//-----------------------------------------------------------------------------
	// Protected
	//-----------------------------------------------------------------------------
	protected override void mouseActionDetail () {
		//--- シーンで制御
		if ( ml == 0 && Input.GetMouseButtonDown(0)) {
			ml		= 1;
		} else if ( Input.GetMouseButtonUp(0)) {
			ml		= 0;
		}
	}

	public bool mouseOK () {
		if ( isMouseControl()) {
			return false;
		}
		
		// Moving ml to 2 makes later calls return false until the button is released and ml
		// returns to 0, so each click counts once.
		if ( ml == 1) {
			ml	= 2;
			return true;
		} else {
			return false;
		}
	}

}
