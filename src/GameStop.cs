/*
 * Runs the pause menu. init stores the game data and prepares the StopWaku child and the mouse and
 * key handlers; startManagerStopIn plays the in animation, and endManagerStopIn turns on input
 * with STOP_REGAME preselected. While input is on, each Update lets both handlers act on
 * data.selectStop, plays a sound and updates the frame on a change. On OK or cancel it stores an
 * endresult and plays the out animation, after which endManagerStopOut asks the manager for the
 * next scene.
 */
using UnityEngine;

public class GameStop : ManagerGameMonoBehaviour
{
    private MainDataGame data = null;

    GameObject gStopWaku;

    private MouseGameStop mStop = null;
    private KeyGameStop kStop = null;

    private bool bKeyMouse;

    private int bMoveSelect;

    public AudioClip[] sound;

    private string ANIME_NAME_IN;
    private string ANIME_NAME_OUT;

	// Use this for initialization
    void Awake()
    {
        mStop = new MouseGameStop();
        kStop = new KeyGameStop();
        gStopWaku = transform.Find("StopWaku").gameObject;
        ANIME_NAME_IN = "game_stop_in";
        ANIME_NAME_OUT = "game_stop_out";
    }

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        //キー操作
        if (bKeyMouse)
        {
            keyMouseAction();
        }
        //キー操作
	}

    //初期化
    private void init(CommonData d)
    {
        data = d.dataGame;

        gStopWaku.SendMessage("init");

        //キー操作初期化
        bKeyMouse = false;

        mStop.setData(d);
        mStop.start();

        kStop.setData(d);
        kStop.start();
        //キー操作初期化
    }
    //初期化

    //ストップメニューイン
    private void startManagerStopIn()
    {
        gStopWaku.SendMessage("init");
        animation.Play(ANIME_NAME_IN);
    }

    private void endManagerStopIn()
    {
        //キー操作スタート
        bKeyMouse = true;

        mStop.start();
        kStop.start();
        //キー操作スタート
        //selectStop初期化
        data.selectStop = GameConst.STOP_REGAME;

        gStopWaku.SendMessage("setStopInAfter", data.selectStop);
        //selectStop初期化
    }
    //ストップメニューイン

    //ストップメニューアウト
    private void startManagerStopOut()
    {
        animation.Play(ANIME_NAME_OUT);
    }

    private void endManagerStopOut()
    {
        if (data.endresult == 0)
        {
            // endresult 0, from resume or cancel, goes to the restart scene; any other value goes to
            // the out scene.
            manager.managerScene(GameConst.SCENE_RESTART);
        }
        else
        {
            manager.managerScene(GameConst.SCENE_OUT);
        }
    }
    //ストップメニューアウト

    private void selectStopMenu(int s)
    {
        // Cancel also comes here with STOP_REGAME, so it ends like resume with endresult 0; a
        // value matching no case leaves endresult as it was.
        switch (s)
        {
        case GameConst.STOP_REGAME:
            data.endresult = 0;
            break;
        case GameConst.STOP_RESTART:
            data.endresult = 5;
            break;
        case GameConst.STOP_REMENU:
            data.endresult = 4;
            break;
        }

        startManagerStopOut();
    }

    //キー操作
    private void keyMouseAction()
    {
        // The selection before input is read; comparing it afterwards plays at most one move sound
        // per frame.
        bMoveSelect = data.selectStop;

        //マウス操作
        mStop.mouseAction();
        mStop.mouseMoveSelect();
        //マウス操作

        //キー操作
        kStop.keyAction();
        kStop.keyMoveSelect();
        //キー操作

        if (bMoveSelect != data.selectStop)
        {
            audio.PlayOneShot(sound[GameConst.SE_STOP_MOVE]);
            gStopWaku.SendMessage("changeSelect", data.selectStop);
        }


        //マウス操作
        if ((mStop.mouseOK() == true) || (kStop.keyOK() == true))
        {
            // Turning input off first stops Update from handling more presses while the out
            // animation plays.
            bKeyMouse = false;
            audio.PlayOneShot(sound[GameConst.SE_STOP_SELECT]);
            selectStopMenu(data.selectStop);
        }
        else if ((mStop.mouseCancel() == true) || (kStop.keyCancel() == true))
        {
            bKeyMouse = false;
            audio.PlayOneShot(sound[GameConst.SE_STOP_SELECT]);
            selectStopMenu(GameConst.STOP_REGAME);
        }
        //マウス操作
    }
    //キー操作
}
