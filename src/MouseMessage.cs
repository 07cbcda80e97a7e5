/*
 * Handles a message's OK button: mouseActionDetail updates the hover flag and press state, and
 * mouseOK reports each press once.
 */
using UnityEngine;

public class MouseMessage : MouseAction {

	private CommonData data;
	private CommonRect rect_ok = new CommonRect(3.5f,-3.45f,1f,0.35f);

	public MouseMessage(){
	}

	public void setData(CommonData d){
		this.data = d;
		setData (d.dataKeyMouse);
	}

	protected override void mouseActionDetail(){
		if(rect_ok.isRect (0,0,pMouse.x,pMouse.y)){
			data.overOK = true;
		}else{
			data.overOK = false;
		}

		if(data.overOK){

			if(ml==MOUSE_NONE && Input.GetMouseButtonDown(MOUSE_LEFT)){
				ml=MOUSE_PRESS;
			}else if(Input.GetMouseButtonUp (MOUSE_LEFT)){
				ml=MOUSE_NONE;
			}


		}
	}

	public bool mouseOK(){
		if(isMouseControl()){
			return false;
		}
		if(ml==MOUSE_PRESS){
			// Moving to MOUSE_PRESS_AFTER makes later calls return false until a release over the
			// button resets ml.
			ml=MOUSE_PRESS_AFTER;
			return true;
		}else{
			return false;
		}
	}

}
