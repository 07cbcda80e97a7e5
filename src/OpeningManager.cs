/*
 * Drives the opening as a chain of scenes: fade in, frame animations, a picture-and-message
 * sequence, fade out, save, then the menu. managerAnimation starts each scene, and most scenes
 * advance only when a child object's animation end calls endFadeIn, endWaku, managerMessage,
 * endMessage or endFadeOut, so those callbacks set the pace. Children receive this manager through
 * SendMessage("setManager") in Awake. Skip input is polled only while bKeyMouse is set, and a skip
 * stops the running clips and jumps to the fade out.
 */
using UnityEngine;

public class OpeningManager : MonoBehaviour
{
	/// <summary>
	/// Scene ids, numbered in the order the opening passes through them; SCENE_MESSAGE is the wait
	/// after the fade out, not the message display.
	/// </summary>
	private const int SCENE_FADE_IN = 0;
	private const int SCENE_WAKU_START = 1;
	private const int SCENE_MESSAGE_START = 2;
	private const int SCENE_FADE_OUT = 3;
	private const int SCENE_MESSAGE = 4;
	private const int SCENE_END = 5;
	
	// Base
	GameObject gGameData;
	/// <summary>
	/// Shared data from GameData: forscreen and bMessageOK are read, currentscreen and forscreen
	/// are written, and saveOpening is called on it.
	/// </summary>
	CommonData common;
	// Mouse
	MouseOpeningMain mOpening;
	KeyOpeningMain kOpening;
	// Black
	GameObject gBlack;
	// Waku
	GameObject[] gWaku;
	/// <summary>
	/// Index 0 gets the part animation and index 1 the first-picture animation; both are destroyed
	/// with the first two frames.
	/// </summary>
	GameObject[] gOpeningFirst;
	// Picture
	GameObject gOpeningMain;
	GameObject gOpeningMove;
	GameObject gOpeningMessage;
	GameObject gOpeningGuide;
	// Scene
	int scene;
	/// <summary>
	/// mScene counts managerMessage calls and chooses the next step. iPicture and iMessage are the
	/// image indices sent to the picture and message objects.
	/// </summary>
	int mScene;
	int iPicture;
	int iMessage;
	
	// getKey：初めての判定
	bool theFirst;
	// キーマウス：実行判定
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
		// Lookups and setManager messages run in Awake, before the first Update starts any clip
		// that could call back.
		findGameObject();
		mOpening = new MouseOpeningMain();
		kOpening = new KeyOpeningMain();
	}

	/*-----------------------------------------
		Start
	--------------------------------------------*/
	private void Start()
	{
		common.currentscreen = 1;
		scene = SCENE_FADE_IN;
		// managerMessage depends on mScene starting at 0, so its first call turns to picture 1.
		mScene = 0;
		iPicture = 0;
		iMessage = 0;
		
		// ガイドを消す
		gOpeningGuide.renderer.enabled = false;

		// Mouse
		theFirst = true;
		// Skip input stays off until the frames start, and is enabled only when the opening was
		// entered from the menu.
		bKeyMouse = false;
		// Both input handlers get their data and are started here, even though they are polled
		// only once bKeyMouse is set.
		mOpening.setData(common);
		mOpening.start();
		kOpening.setData(common.dataKeyMouse);
		kOpening.start();
	}

	/*-----------------------------------------
		Update
	--------------------------------------------*/
	private void Update()
	{
		// theFirst makes the fade in start exactly once, on the first Update, after every Start in
		// the scene has run.
		if (theFirst) {
			theFirst = false;
			managerAnimation(SCENE_FADE_IN);
		}
		if (bKeyMouse) {
				keyMouseAction();
		}

		// The wait after the save ends when common.bMessageOK is set; clearing it first makes
		// SCENE_END run once.
		if (scene == SCENE_MESSAGE && common.bMessageOK) {
			common.bMessageOK = false;
			managerAnimation(SCENE_END);
		}
	}
	
	/*-------------------------------------------
			アニメーション
	---------------------------------------------*/
	void managerAnimation(int s)
	{
		// scene is stored before acting so stopAnimation and the Update check see the step now
		// running.
		scene = s;
		
	switch (scene) {
		// フェードインアニメーション開始
		case SCENE_FADE_IN:
			gBlack.SendMessage("startAnimeFadeIn");
			// キーボードから来た
			if (common.forscreen == MenuConst.MENU) {
				gOpeningGuide.renderer.enabled = true;
				gOpeningGuide.animation.Play("opening_guide_in");
			}
			break;
		case SCENE_WAKU_START:
			gWaku[0].SendMessage("startAnimeWaku1");
			gWaku[1].SendMessage("startAnimeWaku2");
			gWaku[2].SendMessage("startAnimeWaku3");
			// These names match OpeningPart.startAnimeOpeningPart and
			// OpeningFirst.startAnimeOpeningFirst. Only waku_1 holds this manager, so its end
			// alone leads to SCENE_MESSAGE_START.
			gOpeningFirst[0].SendMessage("startAnimeOpeningPart");
			gOpeningFirst[1].SendMessage("startAnimeOpeningFirst");
			// キーボードから来たら
			if (common.forscreen == MenuConst.MENU) {
				bKeyMouse = true;
			}
			break;
		// The picture starts with no message, and OpeningMain's end event makes the first
		// managerMessage call.
		case SCENE_MESSAGE_START:
			// 枠・最初の画像を削除
			destroyWaku();
			// 絵・メッセージ表示設定の有効
			displayPicture();
			// 絵・メッセージ なし開始
			gOpeningMain.SendMessage("setImage", iPicture);
			gOpeningMain.SendMessage("startAnimeNoMessage");
			break;
		// Reached from OpeningMain's scale end or from a skip; OpeningBlack's fade-out end then
		// calls endFadeOut.
		case SCENE_FADE_OUT:
			// Nothing is left to skip, whether skipped or played to the end.
			bKeyMouse = false;
			// フェードアウト開始
			gBlack.SendMessage("startAnimeFadeOut");
			break;
		// saveOpening runs whether the opening was skipped or watched, since both paths pass
		// through the fade out.
		case SCENE_MESSAGE:
			// オープニング：見た
			common.saveOpening();
			break;
		case SCENE_END:
			// forscreen is set to 1 here, while TitleManager sets 0 before its own scene change.
			common.forscreen = 1;
			// タイトル画面へ遷移する
			Application.LoadLevel("menu");
			break;
		}
	}
	
	/* -------------------------------------------
		フェードイン完了
	---------------------------------------------*/
	public void endFadeIn()
	{
		managerAnimation(SCENE_WAKU_START);
	}
	
	/* -------------------------------------------
		枠設定完了
	---------------------------------------------*/
	public void endWaku()
	{
		managerAnimation(SCENE_MESSAGE_START);
	}
	
	/* -------------------------------------------
		メッセージ表示完了
	---------------------------------------------*/
	public void endMessage()
	{
		managerAnimation(SCENE_FADE_OUT);
	}
	
	/*-------------------------------------------
			フェードアウトが完了した
	---------------------------------------------*/
	public void endFadeOut()
	{
		managerAnimation(SCENE_MESSAGE);
	}

	/*-------------------------------------------
			メッセージ制御
	---------------------------------------------*/
	public void managerMessage()
	{
		// Called when each of three clips ends: OpeningMain's no-message clip, each OpeningMove
		// picture change and each OpeningMessage. Traced from mScene 0: step 1 shows picture 1, 2
		// message 0, 3 picture 2, 4 to 6 messages 1 to 3, 7 picture 3, 8 to 10 messages 4 to 6, 11
		// picture 4, 12 to 14 messages 7 to 9, 15 picture 5, and 16 the final scale. That makes
		// ten messages and six pictures in all.
		switch (mScene) {
		case 1:
		case 3:
		case 7:
		case 11:
		case 15:
			// 動く絵部分：非表示
			gOpeningMove.renderer.enabled = false;
			break;
		}

		mScene++;
		// The case lists in both switches must match. A picture step is ended by OpeningMove's
		// callback, and the first switch hides the moving picture before the next step.
		switch (mScene) {
		// メッセージが2つ目から、メッセージ開始の前に：絵を変更する
		case 1:
		case 3:
		case 7:
		case 11:
		case 15:
			changePicture();
			break;
		// 絵を拡大し、メッセージを非表示に
		case 16:
			// 枠の設定：左と右の端をはみ出るように
			gWaku[2].SendMessage("startAnimeWaku3Scale");
			// Step 16 does not call managerMessage again; OpeningMain's scale end calls
			// endMessage, which ends the chain.
			gOpeningMain.SendMessage("startAnimePictureScale");
			gOpeningMessage.renderer.enabled = false;
			break;
		default:
			// Step 2 shows message 0; after that each message step moves to the next
			// image.
			if (mScene > 2) iMessage++;
			gOpeningMessage.SendMessage("startAnimeMessage", iMessage);
			break;
		}
	}
	
	/*-------------------------------------------
			絵を切り替える
	---------------------------------------------*/
	public void changePicture()
	{
		// iPicture is raised first, so the main picture shows the new image while the moving
		// overlay gets the previous one; step 3, for example, shows image 2 and moves image 1.
		iPicture++;

		// 絵
		gOpeningMain.SendMessage("setImage", iPicture);
		// 動く絵
		gOpeningMove.SendMessage("startAnimeChangePicture", iPicture-1);
	}
	
	/*-------------------------------------------
			ゲームオブジェクト：検索
	---------------------------------------------*/
	private void findGameObject()
	{
		// Base
		gGameData = GameObject.Find("GameData");
		// The scene needs a GameData object carrying CommonData; every later step reads common.
		common = gGameData.GetComponent<CommonData>();
		// Black
		gBlack = GameObject.Find("OpeningBlack");
		// SendMessage reaches the protected setManager in the base class; only objects sent
		// setManager here can call back.
		gBlack.SendMessage("setManager", this);
		// Waku
		gWaku = new GameObject[3];
		gWaku[0] = GameObject.Find("OpeningWaku/waku_1");
		gWaku[1] = GameObject.Find("OpeningWaku/waku_2");
		gWaku[2] = GameObject.Find("OpeningWaku/waku_3");
		// Only waku_1 receives the manager, matching OpeningWaku1 being the only frame that
		// reports its end.
		gWaku[0].SendMessage("setManager", this);
		gOpeningFirst = new GameObject[2];
		gOpeningFirst[0] = GameObject.Find("OpeningPicture/opening_0");
		gOpeningFirst[1] = GameObject.Find("OpeningPicture/opening_1");
		// Picture
		gOpeningMain = GameObject.Find("OpeningPicture/opening_main");
		gOpeningMove = GameObject.Find("OpeningPicture/opening_move");
		gOpeningMessage = GameObject.Find("OpeningMessage");
		gOpeningMain.SendMessage("setManager", this);
		gOpeningMove.SendMessage("setManager", this);
		gOpeningMessage.SendMessage("setManager", this);      
		// Guid
		gOpeningGuide = GameObject.Find("OpeningGuide");
	}
	
	/*-------------------------------------------
			枠
	---------------------------------------------*/
	void destroyWaku()
	{
		// Only indices 0 and 1 are destroyed; gWaku[2] stays because step 16 and stopAnimation
		// still send it messages.
		for (int i = 0; i < 2; i++) {
			Destroy(gWaku[i]);
			Destroy(gOpeningFirst[i]);
		}
	}
	
	/*-------------------------------------------
			絵
	---------------------------------------------*/
	void displayPicture()
	{
		// Turns on the three renderers the picture step uses; managerMessage later hides the
		// moving picture after each picture change.
		gOpeningMain.renderer.enabled = true;
		gOpeningMove.renderer.enabled = true;
		gOpeningMessage.renderer.enabled = true;
	}
  
	/**********************************************
	 * メニュー フェード
	 * マウスとキーボードの行動
	 **********************************************/
	private void keyMouseAction()
	{
		// Both handlers update each frame before their OK queries. With ||, keyOK is not asked in
		// a frame where mouseOK is already true.
		mOpening.mouseAction();
		kOpening.keyAction();
		
		// 決定
		if (mOpening.mouseOK() || kOpening.keyOK()) {
			// 実行不可
			bKeyMouse = false;
			// SE：PLAY
			audio.PlayOneShot(sound);
			// ストップ
			stopAnimation();
			// フェードアウト開始
			managerAnimation(SCENE_FADE_OUT);
		}
	}
	
	/*******************************************
	 * すべてのアニメーションをストップ
	 *******************************************/
	private void stopAnimation()
	{
		// Stops only the clips of the step in progress. In SCENE_MESSAGE_START the first frames
		// are already destroyed, so only the picture objects and gWaku[2] are stopped. No other
		// scene needs a case, since skip input is on only from the frame step until the fade out.
		switch (scene) {
		case SCENE_WAKU_START:
			for (int i = 0; i < gWaku.Length; i++) {
				gWaku[i].SendMessage("stopAnimation");
			}
			for (int i = 0; i < gOpeningFirst.Length; i++) {
				gOpeningFirst[i].SendMessage("stopAnimation");
			}
			break;
		case SCENE_MESSAGE_START:
			gOpeningMain.SendMessage("stopAnimation");
			gOpeningMove.SendMessage("stopAnimation");
			gOpeningMessage.SendMessage("stopAnimation");
			gWaku[2].SendMessage("stopAnimation");
			break;
		}
	}
}
