/*
 * MonoBehaviour base holding a MenuManager reference, null until a subclass calls setManager.
 */
using UnityEngine;

public class ManagerMenuMonoBehaviour : MonoBehaviour {
	protected MenuManager manager;

	public ManagerMenuMonoBehaviour() {
		manager = null;
	}

	protected void setManager(MenuManager m) {
		manager = m;
	}
}
