/*
 * Coordinates the menu scene across four screens (main, stage, how-to, staff), the title, the
 * guide, a black fade object and the shared CommonData. On the first Update it hides every screen,
 * picks main or stage depending on forscreen, and starts the fade-in. managerSceneStart then shows
 * the chosen screen. A screen ends by calling managerScreenEnd with a target. When the title's out
 * animation ends, eventEndAnimeMenuTitleOut either starts the next menu screen or fades to black.
 * After that, managerSceneEnd loads a scene or quits.
 */
using UnityEngine;

public class MenuManager : ImageMonoBehaviour
{
	private GameObject	gMenuTitle;
	private GameObject	gMenuGuide;
	private GameObject	gBlack;
	private GameObject	gMain;
	private GameObject	gStage;
	private GameObject	gHowto;
	private GameObject	gStaff;

	private GameObject	gGameData;		// CommonData
	private CommonData	common;

	/// <summary>
	/// The screen now shown. It is set on the first Update and on each screen switch, and every
	/// switch below reads it.
	/// </summary>
	private	int		menu;
	/// <summary>
	/// The target given to managerScreenEnd: another menu screen, or one of the MENU_TO_ values
	/// that leave the scene.
	/// </summary>
	private	int		toScreen;
	bool	theFirst = true;

	void	Awake()		{
		base.Awake();	// ImageMonoBehaviour
		findGameObject();	// 紐づけ

		theFirst = true;
	}
	// Use this for initialization
	void	Start()		{
		common.currentscreen = MenuConst.MENU;	// 現在画面
	}

	// Update is called once per frame
	void	Update()	{

		// Runs only on the first frame. The screens stay hidden until managerScreenStart activates
		// one of them.
		if( theFirst )	{
			theFirst = false;
			menuEnabledFalse();

			// Returning from the stage flow opens the stage screen, and any other forscreen value
			// opens the main screen.
			if( common.forscreen == MenuConst.STAGE )	{
				menu = MenuConst.MENU_STAGE;
			}
			else	{
				menu = MenuConst.MENU_MAIN;
			}
			setImage( menu );
			gBlack.SendMessage( "startAnimeFadeIn" );
		}

	}

	//------------------------------------------------------------------------

	public	void	managerScreenStart()		{
		// Every screen is deactivated first, so afterwards only the one chosen by menu is active.
		// A menu value outside the four cases leaves none active.
		menuEnabledFalse();
		changeMenu();		// title と いちらん を 変更
		startAnimeMenuTitleIn();
		// The chosen screen is activated, given the shared data and told to play its in animation
		// alongside the title's. Input for it is turned on later, through
		// eventEndAnimeMenuTitleIn.
		switch( menu ) {
			case MenuConst.MENU_MAIN:
				gMain.SetActive( true );
				gMain.SendMessage( "init", common );
				gMain.SendMessage( "startAnimeMenuMainIn" );
				break;
			case MenuConst.MENU_STAGE:
				gStage.SetActive( true );
				gStage.SendMessage( "init", common );
				gStage.SendMessage( "startAnimeMenuStageIn" );
				break;
			case MenuConst.MENU_HOWTO:
				gHowto.SetActive( true );
				gHowto.SendMessage( "init", common );
				gHowto.SendMessage( "startAnimeMenuHowtoIn" );
				break;
			case MenuConst.MENU_STAFF:
				gStaff.SetActive( true );
				gStaff.SendMessage( "init", common );
				gStaff.SendMessage( "startAnimeMenuStaffIn" );
				break;
		}
	}

	/// <summary>
	/// Stores the target and starts the title's and the current screen's out animations. menu still
	/// names the outgoing screen here, and the switch waits for eventEndAnimeMenuTitleOut.
	/// </summary>
	public	void	managerScreenEnd( int t )	{	// MenuXxxx.
		toScreen = t;
		startAnimeMenuTitleOut();	// Title画面アウトして、次画面へ

		switch( menu ) {
			case MenuConst.MENU_MAIN:
				gMain.SendMessage( "startAnimeMenuMainOut" );
				break;
			case MenuConst.MENU_STAGE:
				gStage.SendMessage( "startAnimeMenuStageOut" );
				break;
			case MenuConst.MENU_HOWTO:
				gHowto.SendMessage( "startAnimeMenuHowtoOut" );
				break;
			case MenuConst.MENU_STAFF:
				gStaff.SendMessage( "startAnimeMenuStaffOut" );
				break;
		}
	}

	/// <summary>
	/// Runs from Awake. GameObject.Find returns only active objects, so this has to happen before
	/// menuEnabledFalse hides the screens. Each screen and the fade object receive this manager.
	/// </summary>
	void	findGameObject()		{
		gBlack = GameObject.Find( "MenuBlack" );
		gBlack.SendMessage( "setManager", this );

		gMenuTitle = transform.Find( "MenuTitle" ).gameObject;
		gMenuGuide = transform.Find( "MenuGuide" ).gameObject;
		gMain = GameObject.Find( "MenuMain" );
		gStage = GameObject.Find( "MenuStage" );
		gHowto = GameObject.Find( "MenuHowto" );
		gStaff = GameObject.Find( "MenuStaff" );

		gMain.SendMessage( "setManager", this );
		gStage.SendMessage( "setManager", this );
		gHowto.SendMessage( "setManager", this );
		gStaff.SendMessage( "setManager", this );

		// common is read in Start and Update, so Awake must set it first.
		gGameData = GameObject.Find( "GameData" );
		common = gGameData.GetComponent<CommonData>();
	}

	/// <summary>
	/// The manager's own image, the title image and the guide all use menu as their index.
	/// </summary>
	void	changeMenu()		{
		setImage( menu );
		gMenuTitle.SendMessage( "setImage", menu );
		gMenuGuide.SendMessage( "setGuide", menu );
	}

	void	menuEnabledFalse()		{
		gMain.SetActive( false );
		gStage.SetActive( false );
		gHowto.SetActive( false );
		gStaff.SetActive( false );
	}

	//------------------------------------------------------------------------

	void	startAnimeMenuTitleIn()		{  // MenuManager.
		switch( menu ) {
			case MenuConst.MENU_MAIN:
				animation.Play( "menu_title_main_in" );
				break;
			case MenuConst.MENU_STAGE:
				animation.Play( "menu_title_stage_in" );
				break;
			case MenuConst.MENU_HOWTO:
				animation.Play( "menu_title_howto_in" );
				break;
			case MenuConst.MENU_STAFF:
				animation.Play( "menu_title_staff_in" );
				break;
		}
	}

	/// <summary>
	/// Sends eventStartAfter to the current screen. In MenuStage and MenuStaff, that call turns
	/// input handling on.
	/// </summary>
	void	eventEndAnimeMenuTitleIn()		{  // MenuManager.
		switch( menu ) {
			case MenuConst.MENU_MAIN:
				gMain.SendMessage( "eventStartAfter" );
				break;
			case MenuConst.MENU_STAGE:
				gStage.SendMessage( "eventStartAfter" );
				break;
			case MenuConst.MENU_HOWTO:
				gHowto.SendMessage( "eventStartAfter" );
				break;
			case MenuConst.MENU_STAFF:
				gStaff.SendMessage( "eventStartAfter" );
				break;
		}

	}

	void	startAnimeMenuTitleOut()		{  // MenuManager.
		switch( menu ) {
			case MenuConst.MENU_MAIN:
				animation.Play( "menu_title_main_out" );
				break;
			case MenuConst.MENU_STAGE:
				animation.Play( "menu_title_stage_out" );
				break;
			case MenuConst.MENU_HOWTO:
				animation.Play( "menu_title_howto_out" );
				break;
			case MenuConst.MENU_STAFF:
				animation.Play( "menu_title_staff_out" );
				break;
		}
	}

	/// <summary>
	/// menu changes only here, after the out animation, so managerScreenStart builds the next
	/// screen from the new value.
	/// </summary>
	void	eventEndAnimeMenuTitleOut()		{  // MenuManager.
		switch( toScreen ) {
			case MenuConst.MENU_MAIN:
			case MenuConst.MENU_STAGE:
			case MenuConst.MENU_HOWTO:
			case MenuConst.MENU_STAFF:
				menu = toScreen;
				managerScreenStart();		// 次の画面へ
				break;

			// These targets leave the scene: the screen fades to black and the music fades out,
			// and managerSceneEnd then acts on toScreen.
			case MenuConst.MENU_TO_GAME:
			case MenuConst.MENU_TO_OPENING:
			case MenuConst.MENU_TO_END:
				gBlack.SendMessage( "startAnimeFadeOut" );	// 画面を黒くする
				animation.Play( "menu_bgm_out" );		// BGMフェードアウト

				break;
		}
	}

	//------------------------------------------------------------------------

	public	void	managerSceneStart()		{	// MenuBlack.
		managerScreenStart();
		audio.Play();
	}

	/// <summary>
	/// Records MENU as forscreen before leaving. A toScreen that names a menu screen does nothing
	/// in this switch.
	/// </summary>
	public	void	managerSceneEnd()	{	// MenuBlack.
		common.forscreen = MenuConst.MENU;
		audio.Stop();

		switch( toScreen ) {
			case MenuConst.MENU_TO_GAME:
				// The stage chosen on the stage screen is copied into common.stage before the game
				// scene loads.
				common.stage = common.dataMenu.selectStage;
				Application.LoadLevel( "game" );
				break;
			case MenuConst.MENU_TO_OPENING:
				Application.LoadLevel( "opening" );
				break;
			case MenuConst.MENU_TO_END:
				Application.Quit();
				break;
		}
	}
}
