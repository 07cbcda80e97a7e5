/*
 * Base for per-frame mouse handling. mouseAction converts the cursor to world coordinates, records
 * whether it moved, and calls the subclass hook mouseActionDetail only when the cursor is inside
 * the screen rectangle and arrow keys are not in control. setData must be called first, because
 * the movement flags live in the shared KeyMouseData.
 */
using UnityEngine;

public class MouseAction {

	private KeyMouseData data;

	protected CommonRect rScreen = new CommonRect(0,0,8,6);
	protected const int MOUSE_LEFT = 0;
	protected const int MOUSE_RIGHT = 1;
	protected const int MOUSE_NONE = 0;
	protected const int MOUSE_PRESS = 1;
	protected const int MOUSE_PRESS_AFTER = 2;
	protected const int MOUSE_PRESS_GROUP_LEFT = 11;
	protected const int MOUSE_PRESS_GROUP_RIGHT = 12;
	protected const int CONST_LOOP = 100000;
	protected const int CONST_HOLD = 10;

	protected const int ITEM_MOUSE_DOWN = 4;

	protected Vector3 cMouse;
	protected Vector2 pMouse = new Vector2();
	protected Vector2 bMouse = new Vector2();
	protected int ml;
	protected int mr;
	protected int[] mouse;



	public MouseAction(){
		ml = MOUSE_NONE;
		mr = MOUSE_NONE;
		mouse = new int[ITEM_MOUSE_DOWN];
	}

	protected void setData(KeyMouseData d){
		this.data = d;
	}

	/// <summary>
	/// Copies the current cursor into the previous position, so the first mouseAction does not
	/// register a move.
	/// </summary>
	public void start(){
		cMouse = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		pMouse.x = cMouse.x;
		pMouse.y = cMouse.y;

		bMouse.x = pMouse.x;
		bMouse.y = pMouse.y;		

		ml = MOUSE_NONE;
		mr = MOUSE_NONE;

	}

	protected void setMouseMove(){
		if(rScreen.isRect (0,0,pMouse.x,pMouse.y)){
			// Any movement hands control back to the mouse by clearing keyArrowPress; a still
			// cursor leaves the keyboard flag as it is.
			if(bMouse.x==pMouse.x && bMouse.y==pMouse.y){
				data.mouseMove = false;
			}else{
				data.mouseMove = true;
				data.keyArrowPress = false;
			}
			bMouse.x = pMouse.x;
			bMouse.y = pMouse.y;

		}
	}
		
	/// <summary>
	/// True when keys were pressed and the mouse has not moved since, so mouse input is ignored.
	/// </summary>
	protected bool isMouseControl(){
		if(data.keyArrowPress && !data.mouseMove){
			return true;
		}else{
			return false;
		}
	}

	public void mouseAction(){
		cMouse = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		pMouse.x = cMouse.x;
		pMouse.y = cMouse.y;

		setMouseMove();

		if(isMouseControl()){
			return;
		}


		
		if (rScreen.isRect (0, 0, cMouse.x, cMouse.y)) {
			mouseActionDetail();		
		}


	}
	
	protected virtual void mouseActionDetail(){}


}
