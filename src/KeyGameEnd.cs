/*
 * Key handler for the end screen that enables only the OK key.
 */
using UnityEngine;

public class KeyGameEnd : KeyAction {

	public void setData ( KeyMouseData d) {

		KeyUseData		kd	= new KeyUseData();
		
		kd.bOK			= true;
		
		setData( d, kd);
	}
	
}
