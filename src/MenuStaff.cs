/*
 * Runs the staff-credits screen. It owns mouse and key helpers, plays its data and kobito
 * animations on request, and returns to the main menu on cancel. Input is polled only between
 * eventStartAfter and a cancel.
 */
using UnityEngine;

public class MenuStaff : ManagerMenuMonoBehaviour
{
	private	GameObject	gStaffData;
	private	GameObject	gStaffKobito;

	private	MouseMenuStaff	mStaff;
	private	KeyMenuStaff	kStaff;
	private	bool		bMouseEvent;

	public	AudioClip	soundCancel;

	void	Awake()		{
		gStaffData = transform.Find( "StaffMainData" ).gameObject;
		gStaffKobito = transform.Find( "StaffMainKobito" ).gameObject;
		mStaff = new MouseMenuStaff();
		kStaff = new KeyMenuStaff();
	}
	// Use this for initialization
	void	Start()		{}
	// Update is called once per frame
	void	Update()	{
		if( bMouseEvent )	{
			mStaff.mouseAction();
			kStaff.keyAction();

			// bMouseEvent is cleared before the manager is called, so one cancel is handled once.
			// Input then stays off until the next init and eventStartAfter.
			if( kStaff.keyCancel() || mStaff.mouseCancel() ) {
				bMouseEvent = false;
				audio.PlayOneShot( soundCancel );
				manager.managerScreenEnd( MenuConst.MENU_MAIN );
			}
		}
	}

	/// <summary>
	/// Input stays off after init until the title's in animation ends and eventStartAfter runs.
	/// </summary>
	void	init( CommonData d )		{
		mStaff.setData( d );
		kStaff.setData( d.dataKeyMouse );
		gStaffKobito.SendMessage( "init" );		// こびと

		mStaff.start();
		kStaff.start();
		bMouseEvent = false;
	}

	void	eventStartAfter()	{
		bMouseEvent = true;
	}

	//------------------------------------------------------------------------

	void	startAnimeMenuStaffIn()		{
		gStaffData.SendMessage( "startAnimeStaffDataIn" );	// メインのデータ
		gStaffKobito.SendMessage( "startAnimeStaffKobitoIn" );	// こびと
	}

	void	startAnimeMenuStaffOut()		{
		gStaffData.SendMessage( "startAnimeStaffDataOut" );	// メインのデータ
		gStaffKobito.SendMessage( "startAnimeStaffKobitoOut" );	// こびと
	}
}
