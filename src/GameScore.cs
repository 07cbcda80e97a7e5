/*
 * Relays score events to the ScorePoint, ScorePlus, ScoreHiTitle and ScoreHiPoint children by
 * SendMessage. init stores the shared game data, resets the counters and picks which reference
 * score and title to show; turnHalf hands data.scoreplus to both the total and the bonus display.
 * ScorePoint gets this object in Start so it can call setScoreOver back when its count passes the
 * reference, which switches the reference digits' images.
 */
using UnityEngine;

public class GameScore : MonoBehaviour
{
    private MainDataGame data = null;

    GameObject gScorePoint;
    GameObject gScoreHiTitle;
    GameObject gScoreHiPoint;
    GameObject gScorePlus;

	// Use this for initialization
    void Awake()
    {
        data = null;

        gScorePoint = transform.Find("ScorePoint").gameObject;
        gScoreHiTitle = transform.Find("ScoreHiTitle").gameObject;
        gScoreHiPoint = transform.Find("ScoreHiPoint").gameObject;
        gScorePlus = transform.Find("ScorePlus").gameObject;

    }

	// Use this for initialization
	void Start ()
    {
        gScorePoint.SendMessage("setParent", this);
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    //初期化
    //MainDataGame型の引数を取る
    private void init(MainDataGame d)
    {
        data = d;

        gScorePoint.SendMessage("init");
        gScorePlus.SendMessage("init");
        // Must come after data is stored, since initScoreHiTitle reads the stage records through
        // it.
        initScoreHiTitle();
    }
    //初期化

    //変数の初期化
    private void sync()
    {
        gScorePoint.SendMessage("sync");
    }
    //変数の初期化

    //結果画面
    //何も引数がない
    private void turn()
    {
        gScorePoint.SendMessage("turn");
        gScorePlus.SendMessage("turn");
    }
    //結果画面

    //ポイント変更
    //何も引数がない
    private void turnHalf()
    {
        gScorePoint.SendMessage("turnHalf", data.scoreplus);
        gScorePlus.SendMessage("turnHalf", data.scoreplus);
    }
    //ポイント変更

    //ストップ
    private void stop()
    {
        gScorePoint.SendMessage("stop");
    }
    //ストップ

    //リスタート
    private void restart()
    {
        gScorePoint.SendMessage("restart");
    }
    //リスタート

    //ハイスコア更新
    //何も引数がない
    public void setScoreOver()
    {
        gScoreHiPoint.SendMessage("setScoreOver");
    }
    //ハイスコア更新

    private void initScoreHiTitle()
    {
        // With a saved best at or above highpoint the saved best is the reference; at or above
        // cardpoint, highpoint is; otherwise cardpoint. Example: best 800, cardpoint 500,
        // highpoint 1000 gives SCORE_HIGH_POINT with 1000.
        if (data.saveStage[data.stage].hiScore >= data.fileStage[data.stage].highpoint)
        {
            data.scorehititle = GameConst.SCORE_HISCORE;
            data.scorehipoint = data.saveStage[data.stage].hiScore;
        }
        else if (data.saveStage[data.stage].hiScore >= data.fileStage[data.stage].cardpoint)
        {
            data.scorehititle = GameConst.SCORE_HIGH_POINT;
            data.scorehipoint = data.fileStage[data.stage].highpoint;
        }
        else
        {
            data.scorehititle = GameConst.SCORE_TARGET_POINT;
            data.scorehipoint = data.fileStage[data.stage].cardpoint;
        }
        gScoreHiTitle.SendMessage("setImage", data.scorehititle);

        gScoreHiPoint.SendMessage("setScore", data.scorehipoint);

        // ScorePoint gets the same title and value so its count can tell when the reference is
        // reached.
        gScorePoint.SendMessage("setHiTitle", data.scorehititle);
        gScorePoint.SendMessage("setHiPoint", data.scorehipoint);
        
    }
}
