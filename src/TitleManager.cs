/*
 * Runs the title scene. Once common.bMessageOK is raised, the black overlay plays the logo, then
 * swaps to the title picture, waits for a mouse or key confirm, fades out and loads either the
 * menu or the opening. Each step starts a clip on TitleBlack, and TitleBlack's end method calls
 * back here to start the next step. Input is polled only between the end of the title fade-in and
 * the confirm.
 */
using UnityEngine;

public class TitleManager : MonoBehaviour
{
	// SCENE
	private const int SCENE_LOGO = 0;
	private const int SCENE_TITLE = 1;
	private const int SCENE_OUT = 2;
	private const int SCENE_CHANGE = 3;
	
	// キーボードとマウス：共通データ
	GameObject gGameData;
	CommonData common;
	// Black
	MouseTitleMain mTitle;
	KeyTitleMain kTitle;
	GameObject gTitleBlack;
	GameObject gTitleLogo;
	GameObject gTitleMain;
	// 実行判定
	bool bKeyMouse;

	/*-----------------------------------------
		Sound
	--------------------------------------------*/
	public AudioClip sound;

	/*-----------------------------------------
		Awake
	--------------------------------------------*/
	private void Awake()
	{
		gGameData = GameObject.Find("GameData");
		// The scene needs a GameData object with CommonData; every later step reads common.
		common = gGameData.GetComponent<CommonData>();

		mTitle = new MouseTitleMain();
		kTitle = new KeyTitleMain();
		gTitleBlack = GameObject.Find("TitleBlack");
		gTitleLogo = GameObject.Find("TitleLogo");
		gTitleMain = GameObject.Find("TitleMain");
	}

	/*-----------------------------------------
		Start
	--------------------------------------------*/
	private void Start()
	{
		common.currentscreen = 0;

		// Set in Start, while TitleBlack's callbacks only come after the logo clip that Update
		// starts.
		gTitleBlack.SendMessage("setManager", this);
		// メインは
		gTitleMain.SetActive(false);
		
		// Mouse
		bKeyMouse = false;
		mTitle.setData(common);
		mTitle.start();
		kTitle.setData(common.dataKeyMouse);
		kTitle.start();
	}

	/*-----------------------------------------
		Update
	--------------------------------------------*/
	private void Update()
	{
		// ロゴから来たら
		if (common.bMessageOK) {
			// The flag is cleared first so one raise of bMessageOK starts the logo sequence once.
			common.bMessageOK = false;
			managerScene(SCENE_LOGO);
		}
		
		// 実行判定
		if (bKeyMouse) {
				keyMouseAction();
		}
	}
	
	/*-------------------------------------------
			SCENE制御
	---------------------------------------------*/
	void managerScene(int scene)
	{
	// Each case starts a clip or a scene load. The next case waits for a TitleBlack callback,
	// except SCENE_CHANGE, which leaves the scene.
	switch (scene) {
		// LOGO開始
		case SCENE_LOGO:
			startManagerLogo();
			break;
		case SCENE_TITLE:
			startManagerTitle();
			break;
		case SCENE_OUT:
			startManagerOut();
			break;
		case SCENE_CHANGE:
			startManagerChange();
			break;
		}
	}
	
	/*-------------------------------------------
			ロゴ開始
	---------------------------------------------*/
	private void startManagerLogo()
	{
		// 黒
		gTitleBlack.animation.Play("title_black_logo");
	}
	
	/*-------------------------------------------
			ロゴ　終了
	---------------------------------------------*/
	public void endManagerLogo()
	{
		// TITLE
		managerScene(SCENE_TITLE);
	}
	
	/*-------------------------------------------
			タイトル開始
	---------------------------------------------*/
	private void startManagerTitle()
	{
		// ロゴ：非表示
		gTitleLogo.SetActive(false);
		// メイン：表示
		gTitleMain.SetActive(true);
		// アニメーション
		gTitleBlack.animation.Play("title_black_main_in");
		// gTitleMain was made inactive in Start and is activated just above, before its clip
		// plays.
		gTitleMain.animation.Play("title_main_in");
	}
	
	/*-------------------------------------------
			タイトル終了
	---------------------------------------------*/
	public void endManagerTitle()
	{
		// マウスとキーボードを操作
		bKeyMouse = true;
	}
	
	/*-------------------------------------------
			アウト開始
	---------------------------------------------*/
	private void startManagerOut()
	{
		// 黒
		gTitleBlack.animation.Play("title_black_main_out");
	}

	/*-------------------------------------------
			アウト終了
	---------------------------------------------*/
	public void endManagerOut()
	{
		// 切替
		managerScene(SCENE_CHANGE);
	}

	/*-------------------------------------------
			メニュー画面に遷移する
	---------------------------------------------*/
	private void startManagerChange()
	{
		// forscreen is 0 here and 1 when the opening ends. dataSave.opening equal to 1 goes
		// straight to the menu; any other value plays the opening, whose end calls saveOpening.
		common.forscreen = 0;
		if (common.dataSave.opening == 1) {
			// menu画面に遷移する
			Application.LoadLevel("menu");
		}
		else {
			// オープニング：シーン移動
			Application.LoadLevel("opening");
		}
	}
	
	/**********************************************
	 * タイトル フェード
	 * マウスとキーボードの行動
	 **********************************************/
	void keyMouseAction()
	{
		// Both handlers update before the OK checks. Clearing bKeyMouse on confirm makes the sound
		// and SCENE_OUT happen once.
		mTitle.mouseAction();
		kTitle.keyAction();
		
		// 決定
		if (mTitle.mouseOK() || kTitle.keyOK()) {
			// 実行不可
			bKeyMouse = false;
			// SE：PLAY
			audio.PlayOneShot(sound);
			// タイトル：出る開始
			managerScene(SCENE_OUT);
		}
	}
}
