/*
 * Draws the stage number, shown one higher than the index passed to setStageNo, with two digit
 * sprites. setStageNo first moves this object by digit count, then writes the ones digit in slot 0
 * and the tens digit in slot 1 to its left, hiding slot 1 for a single digit.
 */
using UnityEngine;

public class GameStageNo : MonoBehaviour
{
    const int ITEM_STAGE_NO = 2;

    private Vector3[] POSITION_STAGE_NO;
    private Vector3[] POSITION_STAGE_NUMBER;

    public GameObject preStageNo = null;

    private GameObject[] gStageNo = null;

    private int wSuji;
    private int wKeta;

	// Use this for initialization
    void Awake()
    {
        POSITION_STAGE_NO = new[]
        {
            new Vector3( 0.00f, 0.00f, 0.0f),
            new Vector3( 0.11f, 0.00f, 0.0f)
        };
        POSITION_STAGE_NUMBER = new[]
        {
            new Vector3( 0.00f, 0.00f, 0.0f),
            new Vector3(-0.220f, 0.00f, 0.0f)
        };

        gStageNo = new GameObject[ITEM_STAGE_NO];
        for (int i = 0; i < ITEM_STAGE_NO; i++)
        {
            gStageNo[i] = Instantiate(preStageNo) as GameObject;
            gStageNo[i].transform.parent = transform;
            gStageNo[i].transform.localPosition = POSITION_STAGE_NUMBER[i];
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

    //数字セット
    private void setStageNo(int n)
    {
        // Example: index 11 shows 12; the count loop reaches zero at i = 1, so the object moves
        // right 0.11, and slots 0 and 1 show 2 and 1.
        wSuji = n+1;
        wKeta = 0;

        for (int i = 0; i < ITEM_STAGE_NO; i++)
        {
            wSuji = wSuji / 10;
            if (wSuji == 0)
            {
                transform.localPosition = POSITION_STAGE_NO[i];
                break;
            }
        }

        wSuji = n+1;
        for (int i = 0; i < ITEM_STAGE_NO; i++)
        {
            if (wSuji == 0)
            {
                gStageNo[i].renderer.enabled = false;
            }
            else
            {
                wKeta = wSuji % 10;
                wSuji = wSuji / 10;
                gStageNo[i].SendMessage("setImage", wKeta);
                gStageNo[i].renderer.enabled = true;
            }
        }
    }
    //数字セット
}
