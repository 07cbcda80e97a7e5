/*
 * Draws the running score with nine digit sprites and counts it up toward its new total. turnHalf
 * adds a positive bonus to score and starts the count; each Update calls setScorePlus, which steps
 * dispScore toward score by elapsed time and redraws. It plays a tick sound at most every 80 ms,
 * or 120 ms when Time.timeScale is above 1.1, and calls the parent's setScoreOver once the shown
 * score passes the reference from setHiTitle and setHiPoint. sync jumps to the total, stop and
 * restart pause and resume, and turn only stops the count.
 */
using UnityEngine;

public class GameScorePoint : MonoBehaviour
{
    private const int ITEM_SCORE_POINT = 9;

    /// <summary>
    /// Compared with the title from setHiTitle, so SCORE_HISCORE has to equal the value GameScore
    /// sends for a saved best.
    /// </summary>
    private const int SCORE_HISCORE = 0;
    private const int SCORE_TARGET_POINT = 1;
    private const int SCORE_HIGH_POINT = 2;

    /// <summary>
    /// Set through setParent before any count runs; setScorePlus calls back into it when the
    /// reference is passed.
    /// </summary>
    private GameScore parent;

    private Vector3[] POSITION_SCORE_POINT;
    private Vector3[] POSITION_SCORE_NUMBER;

    public GameObject preScorePoint = null;

    private GameObject[] gScorePoint = null;

    private int score;

    private int scorePlus;

    private int bScore;

    private int dispScore;

    private int diffScore;

    private bool bScorePlus;

    private int interval;

    private int time;

    private int bTime;

    private int bSeTime;

    public AudioClip sound = null;

    /// <summary>
    /// Milliseconds each tick's share of the bonus is scaled against.
    /// </summary>
    private int SCORE_TIME = 3000;

    private int INTERVAL_SE_TIME = 80;

    private int INTERVAL_SE_TIME_SPEED = 120;

    private int hiTitle;

    private int hiPoint;

    private bool bOver;

    private int wSuji;

    private int wKeta;

	// Use this for initialization
	void Awake ()
    {
        POSITION_SCORE_POINT = new[]
        {
            new Vector3(6.88f, -0.45f, 0.0f),
            new Vector3(6.96f, -0.45f, 0.0f),
            new Vector3(7.04f, -0.45f, 0.0f),
            new Vector3(7.12f, -0.45f, 0.0f),
            new Vector3(7.20f, -0.45f, 0.0f),
            new Vector3(7.28f, -0.45f, 0.0f),
            new Vector3(7.36f, -0.45f, 0.0f),
            new Vector3(7.44f, -0.45f, 0.0f),
            new Vector3(7.52f, -0.45f, 0.0f)
        };
        
        POSITION_SCORE_NUMBER = new[]
        {
            new Vector3( 0.00f, 0.00f, 0.0f),
            new Vector3(-0.16f, 0.00f, 0.0f),
            new Vector3(-0.32f, 0.00f, 0.0f),
            new Vector3(-0.48f, 0.00f, 0.0f),
            new Vector3(-0.64f, 0.00f, 0.0f),
            new Vector3(-0.80f, 0.00f, 0.0f),
            new Vector3(-0.96f, 0.00f, 0.0f),
            new Vector3(-1.12f, 0.00f, 0.0f),
            new Vector3(-1.28f, 0.00f, 0.0f)
        };

        gScorePoint = new GameObject[ITEM_SCORE_POINT];
        for (int i = 0; i < ITEM_SCORE_POINT; i++)
        {
            gScorePoint[i] = Instantiate(preScorePoint) as GameObject;
            gScorePoint[i].transform.parent = transform;
            gScorePoint[i].transform.localPosition = POSITION_SCORE_NUMBER[i];
        }
	}

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (bScorePlus == true)
        {
            setScorePlus();
        }
	}

    //GameScore型の引数を取る
    private void setParent(GameScore p)
    {
        parent = p;
    }

    private void setHiTitle(int t)
    {
        hiTitle = t;
    }

    private void setHiPoint(int p)
    {
        hiPoint = p;
    }

    //初期化
    private void init()
    {
        score = 0;
        dispScore = 0;
        // Draws a single 0, because setScore keeps slot 0 visible for zero.
        setScore(0);
        // Clearing bOver lets a new round report passing the reference again.
        bOver = false;
    }
    //初期化

    //変数の初期化
    private void sync()
    {
        if (dispScore != score)
        {
            dispScore = score;
            setScore(dispScore);
            bScorePlus = false;
        }
    }
    //変数の初期化

    //結果画面
    private void turn()
    {
        bScorePlus = false;
    }
    //結果画面

    //ポイント変更
    //int型の引数を取る
    private void turnHalf(int s)
    {
        // A zero or negative bonus leaves the score unchanged and starts no count.
        if (s > 0)
        {
            scorePlus = s;
            score = score + scorePlus;

            bScorePlus = true;
            bTime = (int)(Time.time * 1000);
            // The sound timer starts at the same moment, so the first tick sound waits a full
            // interval.
            bSeTime = bTime;
        }
    }
    //ポイント変更

    //ストップ
    private void stop()
    {
        bScorePlus = false;
    }
    //ストップ

    //リスタート
    private void restart()
    {
        bScorePlus = true;
        // Fresh base times keep the paused period from counting as elapsed.
        bTime = (int)(Time.time * 1000);
        bSeTime = bTime;
    }
    //リスタート

    private void setScore(int s)
    {
        wSuji = s;
        wKeta = 0;

        for (int i = 0; i < ITEM_SCORE_POINT; i++)
        {
            // Positions the number by digit count: for 1234 the quotient reaches zero at i = 3,
            // moving this object to POSITION_SCORE_POINT[3].
            wSuji /= 10;
            if (wSuji == 0)
            {
                transform.localPosition = POSITION_SCORE_POINT[i];
                break;
            }
        }

        wSuji = s;

        // Zero is drawn as one 0 in slot 0 instead of hiding every slot.
        if (wSuji == 0)
        {
            gScorePoint[0].SendMessage("setImage", wSuji);
            gScorePoint[0].renderer.enabled = true;
            for (int i = 1; i < ITEM_SCORE_POINT; i++)
            {
                gScorePoint[i].renderer.enabled = false;
            }
        }
        else
        {
            for (int i = 0; i < ITEM_SCORE_POINT; i++)
            {
                if (wSuji == 0)
                {
                    gScorePoint[i].renderer.enabled = false;
                }
                else
                {
                    wKeta = wSuji % 10;
                    wSuji /= 10;
                    gScorePoint[i].SendMessage("setImage", wKeta);
                    gScorePoint[i].renderer.enabled = true;
                }
            }
        }
    }

    private void setScorePlus()
    {
        //全部足しまいたら
        if (dispScore >= score)
        {
            bScorePlus = false;
            return;
        }

        time = (int)(Time.time * 1000);

        //足す分
        diffScore = (((time - bTime) * 10000) / SCORE_TIME * scorePlus) / 10000 + 1;
        bTime = time;

        bScore = dispScore;
        dispScore += diffScore;

        //指定分足しまいたら終了
        if (dispScore >= score)
        {
            dispScore = score;
        }

        if (bScore != dispScore)
        {
            setScore(dispScore);

            // A faster time scale widens the gap between tick sounds to 120 ms.
            if (Time.timeScale > 1.1f)
            {
                interval = INTERVAL_SE_TIME_SPEED;
            }
            else
            {
                interval = INTERVAL_SE_TIME;
            }
            if ((time - bSeTime) >= interval)
            {
                audio.PlayOneShot(sound);
                bSeTime = time;
            }

            if (bOver == false)
            {
                // Against a saved best the score must exceed it; against any other reference,
                // reaching it is enough. Example: hiPoint 1000 triggers at 1001 for a saved best
                // and at 1000 otherwise.
                if (hiTitle == SCORE_HISCORE)
                {
                    if (hiPoint < dispScore)
                    {
                        bOver = true;
                        parent.setScoreOver();
                    }
                }
                else
                {
                    if (hiPoint <= dispScore)
                    {
                        bOver = true;
                        parent.setScoreOver();
                    }
                }
            }
        }
    }
}
