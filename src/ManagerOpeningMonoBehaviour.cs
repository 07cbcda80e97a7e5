/*
 * MonoBehaviour base for opening pieces that keeps the OpeningManager. OpeningManager sets it
 * through SendMessage("setManager", this), which reaches the protected setter, so subclasses can
 * call back.
 */
using UnityEngine;

public class ManagerOpeningMonoBehaviour : MonoBehaviour
{
	// 今オープニングは
	protected OpeningManager manager;
	
	public ManagerOpeningMonoBehaviour () {
		this.manager = null;
	}
	
	/*-----------------------------------------
		マネージャー
	--------------------------------------------*/
	protected void setManager(OpeningManager m)
	{
		manager = m;
	}
}
