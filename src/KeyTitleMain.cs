/*
 * Title key handler that sets bOK on a new KeyUseData and passes it to the base with the key/mouse
 * data.
 */
using UnityEngine;

public class KeyTitleMain : KeyAction
{
	public void setData(KeyMouseData d) {
		KeyUseData k = new KeyUseData();
		k.bOK = true;

		setData(d, k);
	}
}
