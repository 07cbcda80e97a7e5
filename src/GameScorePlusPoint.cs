/*
 * Draws a bonus value as digit sprites with a NUMBER_PLUS sign to its left, using ten sprites
 * spawned in Awake. turnHalf calls setScorePlus, which first moves this object right by 0.06 per
 * extra digit, then writes digits from slot 0 leftward and the sign in the first empty slot; init
 * and turn hide every slot.
 */
using UnityEngine;

public class GameScorePlusPoint : MonoBehaviour
{
    private const int ITEM_SCORE_PLUS = 10;
    private const int NUMBER_PLUS = 10;

    private Vector3[] POSITION_SCORE_PLUS;
    private Vector3[] POSITION_SCORE_NUMBER;

    public GameObject preScorePlus = null;

    private GameObject[] gScorePlus = null;

    private int wSuji;
    private int wKeta;
    private bool bPlus;

	// Use this for initialization
    void Awake()
    {
        // Positions for this whole object, indexed by digit count minus one; more digits move it
        // further right.
        POSITION_SCORE_PLUS = new[]
        {
            new Vector3(6.94f, -0.18f, 0.0f),
            new Vector3(7.00f, -0.18f, 0.0f),
            new Vector3(7.06f, -0.18f, 0.0f),
            new Vector3(7.12f, -0.18f, 0.0f),
            new Vector3(7.18f, -0.18f, 0.0f),
            new Vector3(7.24f, -0.18f, 0.0f),
            new Vector3(7.30f, -0.18f, 0.0f),
            new Vector3(7.36f, -0.18f, 0.0f),
            new Vector3(7.42f, -0.18f, 0.0f),
            new Vector3(7.48f, -0.18f, 0.0f)
        };
        
        // Offsets of each slot from this object, slot 0 at the right, stepping 0.13 to the left.
        POSITION_SCORE_NUMBER = new[]
        {
            new Vector3( 0.00f, 0.00f, 0.0f),
            new Vector3(-0.13f, 0.00f, 0.0f),
            new Vector3(-0.26f, 0.00f, 0.0f),
            new Vector3(-0.39f, 0.00f, 0.0f),
            new Vector3(-0.52f, 0.00f, 0.0f),
            new Vector3(-0.65f, 0.00f, 0.0f),
            new Vector3(-0.78f, 0.00f, 0.0f),
            new Vector3(-0.91f, 0.00f, 0.0f),
            new Vector3(-1.04f, 0.00f, 0.0f),
            new Vector3(-1.17f, 0.00f, 0.0f)
        };

        gScorePlus = new GameObject[ITEM_SCORE_PLUS];
        for (int i = 0; i < ITEM_SCORE_PLUS; i++)
        {
            gScorePlus[i] = Instantiate(preScorePlus) as GameObject;
            gScorePlus[i].transform.parent = transform;
            gScorePlus[i].transform.localPosition = POSITION_SCORE_NUMBER[i];
        }
	}

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    //初期化
    private void init()
    {
        setEnabledFalse();
    }
    //初期化

    //変数の初期化
    private void turn()
    {
        setEnabledFalse();
    }
    //変数の初期化

    //ポイント変更
    private void turnHalf(int s)
    {
        setScorePlus(s);
    }
    //ポイント変更

    private void setEnabledFalse()
    {
        for (int i = 0; i < ITEM_SCORE_PLUS; i++)
        {
            gScorePlus[i].renderer.enabled = false;
        }
    }

    private void setScorePlus(int s)
    {
        wSuji = s;
        wKeta = 0;

        for (int i = 0; i < ITEM_SCORE_PLUS; i++)
        {
            // Counts digits: for 250 the quotient reaches zero at i = 2, so the object moves to
            // POSITION_SCORE_PLUS[2]; a value of 0 stops at i = 0.
            wSuji = wSuji / 10;
            if (wSuji == 0)
            {
                transform.localPosition = POSITION_SCORE_PLUS[i];
                break;
            }
        }

        wSuji = s;
        // bPlus lets only the first slot after the last digit take the sign.
        bPlus = true;

        for (int i = 0; i < ITEM_SCORE_PLUS; i++)
        {
            if (wSuji == 0)
            {
                // Example 250: slots 0 to 2 show 0, 5, 2, slot 3 shows the sign and slots 4 to 9
                // are hidden; a value of 0 puts the sign alone in slot 0.
                if (bPlus)
                {
                    bPlus = false;
                    gScorePlus[i].SendMessage("setImage", NUMBER_PLUS);
                    gScorePlus[i].renderer.enabled = true;
                }
                else
                {
                    gScorePlus[i].renderer.enabled = false;
                }
            }
            else
            {
                wKeta = wSuji % 10;
                wSuji = wSuji / 10;
                gScorePlus[i].SendMessage("setImage", wKeta);
                gScorePlus[i].renderer.enabled = true;
            }
        }
    }
}
