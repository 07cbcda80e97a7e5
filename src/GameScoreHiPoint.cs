/*
 * Draws the reference score with nine digit sprites spawned in Awake and spaced 0.09 apart to the
 * left. setScore stores and draws a value; setScoreOver sets a flag and redraws the stored value
 * with every digit's image index raised by 10, so the same number appears with image indices 10 to
 * 19.
 */
using UnityEngine;

public class GameScoreHiPoint : MonoBehaviour
{
    private const int ITEM_HISCORE_POINT = 9;

    private Vector3[] POSITION_HISCORE_NUMBER;

    public GameObject preScoreHiPoint = null;

    private GameObject[] gScoreHiPoint = null;

    private bool bOver;

    private int hiScore;

	// Use this for initialization
	void Awake ()
    {
        POSITION_HISCORE_NUMBER = new[]
        {
            new Vector3( 0.00f, 0.00f, 0.0f),
            new Vector3(-0.09f, 0.00f, 0.0f),
            new Vector3(-0.18f, 0.00f, 0.0f),
            new Vector3(-0.27f, 0.00f, 0.0f),
            new Vector3(-0.36f, 0.00f, 0.0f),
            new Vector3(-0.45f, 0.00f, 0.0f),
            new Vector3(-0.54f, 0.00f, 0.0f),
            new Vector3(-0.63f, 0.00f, 0.0f),
            new Vector3(-0.72f, 0.00f, 0.0f)
        };

        gScoreHiPoint = new GameObject[ITEM_HISCORE_POINT];
        for(int i=0; i<ITEM_HISCORE_POINT; i++)
        {
            gScoreHiPoint[i] = Instantiate(preScoreHiPoint) as GameObject;
            gScoreHiPoint[i].transform.parent = transform;
            gScoreHiPoint[i].transform.localPosition = POSITION_HISCORE_NUMBER[i];
        }

        bOver = false;
        hiScore = 0;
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
    private void setScore(int s)
    {
        hiScore = s;
        setHiScore(hiScore);
    }
    //初期化

    private void setScoreOver()
    {
        bOver = true;
        setHiScore(hiScore);
    }

    private void setHiScore(int s)
    {
        int wSuji = s;
        int wKeta = 0;

        for (int i = 0; i < ITEM_HISCORE_POINT; i++)
        {
            // Digits are taken lowest first from slot 0; once none remain the later slots are
            // hidden, so 305 uses slots 0 to 2 and 0 hides every slot.
            if (wSuji == 0)
            {
                gScoreHiPoint[i].renderer.enabled = false;
            }
            else
            {
                wKeta = wSuji % 10;
                wSuji = wSuji / 10;
                if (bOver)
                {
                    // Example: digit 7 becomes image 17 once bOver is set; nothing here clears the
                    // flag, so later setScore calls keep the raised indices.
                    wKeta += 10;
                }
                gScoreHiPoint[i].SendMessage("setImage", wKeta);
                gScoreHiPoint[i].renderer.enabled = true;
            }
        }
    }
}
