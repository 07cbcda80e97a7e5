/*
 * MonoBehaviour base that keeps the TitleManager. TitleManager sets it with
 * SendMessage("setManager", this) so subclasses such as TitleBlack can call back into it.
 */
using UnityEngine;

public class ManagerTitleMonoBehaviour : MonoBehaviour
{
	// 今タイトルは
	protected TitleManager manager;
	
	public ManagerTitleMonoBehaviour () {
		this.manager = null;
	}
	
	/*-----------------------------------------
		マネージャー
	--------------------------------------------*/
	protected void setManager(TitleManager m)
	{
		manager = m;
	}
}
