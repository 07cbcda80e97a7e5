using System.IO;
using UnityEngine;

/// <summary>
/// Shared data of every scene, on the GameData object that lives through them all: the stage
/// table, the save data and the message box for save file errors.
/// </summary>
public class CommonData : MonoBehaviour {

	//---------------------------------------------
	// 定数
	//---------------------------------------------
	public const int ITEM_STAGE = 10;				// ステージの数

	public const int END_RESULT_CLEAR		= 1;	// クリア
	public const int END_RESULT_OVER_CLEAR	= 2;	// クリア(ハイスコア更新)
	public const int END_RESULT_FAILURE		= 3;	// 失敗

	private const int MESSAGE_LOAD = 0;				// 読めない
	private const int MESSAGE_SAVE = 1;				// 書けない

	private const string FILE_STAGE = "/stage.csv";
	private const string FILE_SAVE = "/save.txt";

	//---------------------------------------------
	// データ
	//---------------------------------------------
	public MainDataGame		dataGame;
	public MainDataMenu		dataMenu;
	public KeyMouseData		dataKeyMouse;
	public DataSave			dataSave;

	public int currentscreen;		// 現在画面
	public int forscreen;			// 前の画面
	public int stage;				// 選んだステージ

	public bool bMessageOK;			// セーブ・メッセージ終了
	public bool overOK;				// OKボタンの上

	//---------------------------------------------
	// メッセージ
	//---------------------------------------------
	private GameObject		gMessageBox;
	private MouseMessage	mMessage;
	private bool			bMessage;
	private bool			wOverOK;

	void Awake () {
		DontDestroyOnLoad( gameObject);

		dataGame		= new MainDataGame();
		dataMenu		= new MainDataMenu();
		dataKeyMouse	= new KeyMouseData();

		//--- 非アクティブで始まる：表示する時に Awake
		gMessageBox		= transform.Find( "MessageBox").gameObject;
		mMessage		= new MouseMessage();
		mMessage.setData( this);

		//--- ステージ
		DataFileStage[] fileStage	= loadStage();

		//--- セーブ：ないなら初期値
		dataSave	= new DataSave();
		bMessageOK	= true;
		if ( File.Exists( Application.persistentDataPath + FILE_SAVE)) {
			try {
				loadSave();
			} catch {
				dataSave	= new DataSave();
				showMessage( MESSAGE_LOAD);
			}
		}

		dataMenu.fileStage	= fileStage;
		dataMenu.saveStage	= dataSave.stage;
		dataGame.fileStage	= fileStage;
		dataGame.saveStage	= dataSave.stage;
	}

	/// <summary>
	/// While the message box shows: hover changes the OK button, a click on it closes the box.
	/// </summary>
	void Update () {
		if ( !bMessage) return;

		mMessage.mouseAction();
		if ( wOverOK != overOK) {
			wOverOK	= overOK;
			if ( overOK) {
				gMessageBox.SendMessage( "setMouseOver");
			} else {
				gMessageBox.SendMessage( "setMouseRemove");
			}
		}
		if ( mMessage.mouseOK()) {
			gMessageBox.SetActive( false);
			bMessage	= false;
			bMessageOK	= true;
		}
	}

//-----------------------------------------------------------------------------
// Public
//-----------------------------------------------------------------------------
	//--- オープニングを見た
	public void saveOpening () {
		dataSave.opening	= 1;
		saveFile();
	}

	/// <summary>
	/// After a game; GameManager has already put the records into dataGame.saveStage, which is
	/// dataSave.stage.
	/// </summary>
	public void saveGame () {
		saveFile();
	}

//-----------------------------------------------------------------------------
// Private
//-----------------------------------------------------------------------------
	/// <summary>
	/// Header line, then per stage: sweet, middle1..3, clear, time, cardpoint, highpoint, and for
	/// each card point, food1..6.
	/// </summary>
	private DataFileStage[] loadStage () {
		string[] line			= File.ReadAllLines( Application.streamingAssetsPath + FILE_STAGE);
		DataFileStage[] file	= new DataFileStage[ITEM_STAGE];
		for ( int i=0; i<ITEM_STAGE; i++) {
			string[] s	= line[i+1].Split( ',');
			int n		= 0;
			file[i]				= new DataFileStage();
			file[i].sweet		= int.Parse( s[n++]);
			file[i].middle1		= int.Parse( s[n++]);
			file[i].middle2		= int.Parse( s[n++]);
			file[i].middle3		= int.Parse( s[n++]);
			file[i].clear		= int.Parse( s[n++]);
			file[i].time		= int.Parse( s[n++]);
			file[i].cardpoint	= int.Parse( s[n++]);
			file[i].highpoint	= int.Parse( s[n++]);
			for ( int c=0; c<4; c++) {
				file[i].recipePoint[c]	= int.Parse( s[n++]);
				for ( int f=0; f<6; f++) {
					file[i].recipeFood[c,f]	= int.Parse( s[n++]);
				}
			}
		}
		return file;
	}

	//--- 1行目 opening、あとはステージごと hiScore,maxCookCombo,maxRecipeCombo0..3
	private void loadSave () {
		string[] line	= File.ReadAllLines( Application.persistentDataPath + FILE_SAVE);
		dataSave.opening	= int.Parse( line[0]);
		for ( int i=0; i<ITEM_STAGE; i++) {
			string[] s			= line[i+1].Split( ',');
			DataSaveStage st	= dataSave.stage[i];
			st.hiScore			= int.Parse( s[0]);
			st.maxCookCombo		= int.Parse( s[1]);
			for ( int c=0; c<4; c++) {
				st.maxRecipeCombo[c]	= int.Parse( s[c+2]);
			}
		}
	}

	private void saveFile () {
		bMessageOK	= false;
		string text	= dataSave.opening + "\n";
		for ( int i=0; i<ITEM_STAGE; i++) {
			DataSaveStage st	= dataSave.stage[i];
			text += st.hiScore + "," + st.maxCookCombo;
			for ( int c=0; c<4; c++) {
				text += "," + st.maxRecipeCombo[c];
			}
			text += "\n";
		}
		try {
			File.WriteAllText( Application.persistentDataPath + FILE_SAVE, text);
			bMessageOK	= true;
		} catch {
			showMessage( MESSAGE_SAVE);
		}
	}

	//--- メッセージボックスを表示
	private void showMessage ( int message) {
		bMessageOK	= false;
		gMessageBox.SetActive( true);
		gMessageBox.SendMessage( "init", message);
		mMessage.start();
		overOK		= false;
		wOverOK		= false;
		bMessage	= true;
	}
}
