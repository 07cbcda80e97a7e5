/*
 * Image behaviour base that keeps the OpeningManager it reports to; OpeningManager sets it with
 * SendMessage("setManager", this) so subclasses can call back when their animations end.
 */
using UnityEngine;

public class ImageOpeningMonoBehaviour : ImageMonoBehaviour
{
	// 今オープニングは
	protected OpeningManager manager;
	
	public ImageOpeningMonoBehaviour () {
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
