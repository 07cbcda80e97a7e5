/*
 * Runs the main menu: once init binds the shared menu data and eventStartAfter enables input, each
 * frame lets mouse and key handlers change data.selectMain, forwards a change to the frame object
 * with a sound, and on OK stops input and asks the manager to end the screen. selectMenu maps the
 * chosen row to a screen id or a transition target.
 */
using UnityEngine;

public class MenuMain : ManagerMenuMonoBehaviour {
	//---定数
	private const int SOUND_SELECT = 0;
	private const int SOUND_MOVE = 1;
	private MainDataMenu data;
	//---Objectのインスタンス（1種1つで十分）
	private GameObject gMainWaku;
	private MouseMenuMain mMain;
	private KeyMenuMain kMain;
	//---処理判定作業用
	private bool bMouseEvent;
	private int bMoveSelect;
	//---音のインスタンス
	public AudioClip[] sound;

	public MenuMain() {
	}

	void Awake () {
		data				= null;
		//---メニュー枠の初期化
		gMainWaku			= transform.Find("MainMenuWakuFrame").gameObject;
		//---クラスの初期化
		mMain				= new MouseMenuMain();
		kMain				= new KeyMenuMain();
	}

	void Start () {
		//---マウスの初期化はデータが必要
	}

	void Update () {
		if (bMouseEvent) {
			// Selection before this frame's handlers, compared afterwards to detect a move.
			bMoveSelect	= data.selectMain;
			mMain.mouseAction();
			mMain.mouseMoveSelect();
			kMain.keyAction();
			kMain.keyMoveSelect();

			//---MoveSelect
			if (bMoveSelect != data.selectMain) {
				audio.PlayOneShot(sound[SOUND_MOVE]);
				gMainWaku.SendMessage("changeSelect", data.selectMain);
			}
			//---Action
			if (mMain.mouseOK() || kMain.keyOK()) {
				// Clearing the flag first means one OK sends only one request to the manager.
				bMouseEvent = false;
				audio.PlayOneShot(sound[SOUND_SELECT]);
				selectMenu();
			}
		}
	}
	
	void selectMenu() {
		// Example: MAIN_OPENING (3) leads to MENU_TO_OPENING (12); rows 0 to 2 lead to screen ids
		// 1 to 3.
		switch (data.selectMain) {
		case MenuConst.MAIN_STAGE:
			manager.managerScreenEnd(MenuConst.MENU_STAGE);
			break;
		case MenuConst.MAIN_HOWTO:
			manager.managerScreenEnd(MenuConst.MENU_HOWTO);
			break;
		case MenuConst.MAIN_STAFF:
			manager.managerScreenEnd(MenuConst.MENU_STAFF);
			break;
		case MenuConst.MAIN_OPENING:
			manager.managerScreenEnd(MenuConst.MENU_TO_OPENING);
			break;
		case MenuConst.MAIN_END:
			manager.managerScreenEnd(MenuConst.MENU_TO_END);
			break;
		}
	}
	
	//-------------------------------------------------------シーン処理
	void init(CommonData d) {
		// data stays null until this runs, so input waits until eventStartAfter sets bMouseEvent.
		data		= d.dataMenu;
		mMain.setData(d);
		kMain.setData(d);
		//---メニュー、説明の初期化
		gMainWaku.SendMessage("init");
		mMain.start();
		kMain.start();
		//---Startの初期化
		bMouseEvent	= false;
	}

	void eventStartAfter() {
		gMainWaku.SendMessage("setStartAfter", data.selectMain);
		bMouseEvent	= true;
	}

	//-------------------------------------------------------推移アニメーション処理
	void startAnimeMenuMainIn() {
		gMainWaku.SendMessage("startAnimeWakuIn");
	}
	
	void startAnimeMenuMainOut() {
		gMainWaku.SendMessage("startAnimeWakuOut");
	}
}
