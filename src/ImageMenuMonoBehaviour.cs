/*
 * Image behaviour base holding a MenuManager reference, null until a subclass calls setManager.
 */
using UnityEngine;

public class ImageMenuMonoBehaviour : ImageMonoBehaviour {
	protected MenuManager manager;

	public ImageMenuMonoBehaviour() {
		manager = null;
	}

	protected void setManager(MenuManager m) {
		manager = m;
	}

}
