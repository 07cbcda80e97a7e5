/*
 * Runs the stage-select screen. Each frame while input is on, the mouse and key helpers may change
 * data.selectStage, and a change plays a sound and updates the stand and info displays. Confirm
 * leaves for the game and cancel returns to the main menu, and both turn input off first so the
 * choice is handled once. data stays null until init.
 */
using UnityEngine;

public class MenuStage : ManagerMenuMonoBehaviour
{
	private const int	SOUND_SELECT = 0;
	private const int	SOUND_MOVE = 1;
	private const int	SOUND_CANCEL = 2;

	private MainDataMenu	data;
	private GameObject	gStageStand;
	private GameObject	gStageInfo;

	private	MouseMenuStage	mStage;
	private	KeyMenuStage	kStage;
	private	bool		bMouseEvent;

	private int	bMoveSelect;

	public	AudioClip[]	sound;

	void	Awake()		{
		data = null;
		gStageStand = transform.Find( "StageStand" ).gameObject;
		gStageInfo = transform.Find( "StageInfo" ).gameObject;
		mStage = new MouseMenuStage();
		kStage = new KeyMenuStage();
	}
	// Use this for initialization
	void	Start()		{}
	// Update is called once per frame
	void	Update()	{
		if( bMouseEvent )	{
			// The selection before this frame's input. Comparing against it afterwards catches a
			// move from either the mouse or the keys.
			bMoveSelect = data.selectStage;

			mStage.mouseAction();
			mStage.mouseMoveSelect();
			kStage.keyAction();
			kStage.keyMoveSelect();

			if( bMoveSelect != data.selectStage ) {
				audio.PlayOneShot( sound[SOUND_MOVE] );
				gStageStand.SendMessage( "changeSelect", data.selectStage );
				gStageInfo.SendMessage( "changeInfo", data.selectStage );
			}

			// Confirm is checked before cancel, so if both happen in the same frame the game
			// starts.
			if( mStage.mouseOK() || kStage.keyOK() ) {
				bMouseEvent = false;
				audio.PlayOneShot( sound[SOUND_SELECT] );
				manager.managerScreenEnd( MenuConst.MENU_TO_GAME );
			}
			else if( mStage.mouseCancel() || kStage.keyCancel() ) {
				bMouseEvent = false;
				audio.PlayOneShot( sound[SOUND_CANCEL] );
				manager.managerScreenEnd( MenuConst.MENU_MAIN );
			}
		}
	}

	void	init( CommonData d )		{
		data = d.dataMenu;

		mStage.setData( d );
		kStage.setData( d );

		gStageStand.SendMessage( "init", data.fileStage );	// ステージ
		gStageInfo.SendMessage( "init", data );

		mStage.start();
		kStage.start();
		bMouseEvent = false;
	}

	void	eventStartAfter()	{
		// The stand highlights the current stage and the info is shown only once the title's in
		// animation has ended. Input turns on at the same moment.
		gStageStand.SendMessage( "setStartAfter", data.selectStage );
		gStageInfo.SendMessage( "setActive", true );
		bMouseEvent = true;
	}

	//------------------------------------------------------------------------

	void	startAnimeMenuStageIn()		{
		gStageStand.SendMessage( "startAnimeStageStandIn" );
		gStageInfo.SendMessage( "startAnimeStageInfoIn" );
	}

	void	startAnimeMenuStageOut()		{
		gStageStand.SendMessage( "startAnimeStageStandOut" );
		gStageInfo.SendMessage( "startAnimeStageInfoOut" );
	}
}
