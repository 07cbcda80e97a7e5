/*
 * Runs the how-to screen: it builds seven page objects and a frame list, then takes input once
 * init has bound the shared menu data and eventStartAfter has shown the current page. Each frame,
 * mouse and key handlers may change data.selectHowto; a change plays a sound and swaps both the
 * highlighted frame and the visible page. Cancel stops input and asks the manager to return to the
 * main menu.
 */
using UnityEngine;

public class MenuHowto : ManagerMenuMonoBehaviour {
	//---定数
	private const int ITEM_HOWTO_MENU	= 7;
	private const int SOUND_CANCEL		= 0;
	private const int SOUND_MOVE		= 1;
	private MainDataMenu data;
	//---Objectのインスタンス（1種1つで十分）
	private GameObject gHowtoWaku;
	public GameObject preHowtoMain;			//---説明のプレハブ
	private GameObject[] gHowtoMain;		//---説明
	private MouseMenuHowto mHowto;
	private KeyMenuHowto kHowto;
	//---処理判定作業用
	private bool bMouseEvent;
	private int bMoveSelect;
	private int selectMenu;
	//---音のインスタンス
	public AudioClip[] sound;

	public MenuHowto() {
	}

	void Awake () {
		data				= null;
		gHowtoWaku			= transform.Find("HowtoMenuWaku").gameObject;
		//---説明の初期化
		gHowtoMain			= new GameObject[ITEM_HOWTO_MENU];
		// One page per how-to index, so indices 0 to 6 match HOWTO_START to HOWTO_END.
		for (int i = 0; i < ITEM_HOWTO_MENU; i++) {
			gHowtoMain[i]			= Instantiate(preHowtoMain) as GameObject;
			gHowtoMain[i].transform.parent		= transform;
			gHowtoMain[i].transform.position	= Vector3.zero;
		}
		//---クラスの初期化
		mHowto				= new MouseMenuHowto();
		kHowto				= new KeyMenuHowto();
	}

	void Start () {
		for (int i = 0; i < ITEM_HOWTO_MENU; i++) {
			// Each page lays itself out for its index and is hidden; only the selected one is
			// shown later.
			gHowtoMain[i].SendMessage("setInit", i);
			gHowtoMain[i].SetActive(false);
		}
	}

	void Update () {
		if (bMouseEvent) {
			// Selection before this frame's mouse and key handling, compared afterwards to detect
			// a move.
			bMoveSelect	= data.selectHowto;
			mHowto.mouseAction();
			mHowto.mouseMoveSelect();
			kHowto.keyAction();
			kHowto.keyMoveSelect();
			//---MoveSelect
			if (bMoveSelect != data.selectHowto) {
				audio.PlayOneShot(sound[SOUND_MOVE]);
				//---構成を変更
				changeSelect();
			}
			//---Action
			if (mHowto.mouseCancel() || kHowto.keyCancel()) {
				// Clearing the flag stops further input, so cancel is sent to the manager only
				// once.
				bMouseEvent = false;
				audio.PlayOneShot(sound[SOUND_CANCEL]);
				manager.managerScreenEnd(MenuConst.MENU_MAIN);
			}
		}
	}
	
	//-------------------------------------------------------シーン処理
	void init(CommonData d) {
		// data stays null until this runs, so Update must not act before init; bMouseEvent is kept
		// false here for that reason.
		data		= d.dataMenu;
		mHowto.setData(d);
		kHowto.setData(d);
		//---メニュー、説明の初期化
		gHowtoWaku.SendMessage("init");
		mHowto.start();
		kHowto.start();
		//---Startの初期化
		bMouseEvent	= false;
	}

	void eventStartAfter() {
		selectMenu	= data.selectHowto;
		// selectMenu records which page is visible so changeSelect and the out animation can hide
		// it later.
		gHowtoMain[selectMenu].SetActive(true);
		gHowtoWaku.SendMessage("setWakuSelect", data.selectHowto);
		bMouseEvent	= true;
	}

	void changeSelect() {
		//---子供を変更
		gHowtoWaku.SendMessage("setWakuNormal", selectMenu);
		gHowtoWaku.SendMessage("setWakuSelect", data.selectHowto);
		gHowtoMain[selectMenu].SetActive(false);
		selectMenu	= data.selectHowto;
		gHowtoMain[selectMenu].SetActive(true);
	}

	//-------------------------------------------------------推移アニメーション処理
	void startAnimeMenuHowtoIn() {
		animation.Play("menu_howto_waku_in");
		gHowtoWaku.SendMessage("startAnimeWakuIn");
	}

	void startAnimeMenuHowtoOut() {
		// The visible page is hidden before the frames animate out.
		gHowtoMain[selectMenu].SetActive(false);
		animation.Play("menu_howto_waku_out");
		gHowtoWaku.SendMessage("startAnimeWakuOut");
	}
}
