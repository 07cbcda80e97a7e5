/*
 * Black overlay for the title. Each end method forwards to the matching TitleManager method, which
 * starts the next title step. TitleManager sets manager in its Start.
 */
using UnityEngine;

public class TitleBlack : ManagerTitleMonoBehaviour
{
	/*-----------------------------------------
		Start
	--------------------------------------------*/
	private void Start()
	{
	}

	/*-----------------------------------------
		Update
	--------------------------------------------*/
	private void Update()
	{

	}

	void endBlackLogo()
	{
		manager.endManagerLogo();
	}
	
	void endBlackTitle()
	{
		manager.endManagerTitle();
	}

	void endBlackOut()
	{
		manager.endManagerOut();
	}
}
