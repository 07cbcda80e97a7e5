/*
 * Draws a point total with nine digit sprites and counts it up from zero over time. turnHalf
 * stores the target and starts the count; each Update then calls setPointPlus, which adds a share
 * of the target sized by elapsed milliseconds and redraws through setPoint until the shown value
 * reaches the target. sync jumps straight to the target, stop and restart pause and resume the
 * count, and turn stops it and hides the sprites and the RecipeGetPt label.
 */
using UnityEngine;

public class GameRecipeGetPoint : MonoBehaviour
{
    private const int ITEM_GET_POINT = 9;
    private const int NUMBER_COMMA = 10;

    /// <summary>
    /// Digit slots run right to left; slots 3 and 7 hold commas, so the gap before each comma
    /// is smaller.
    /// </summary>
    private Vector3[] POSITION_GET_POINT;

    public GameObject prePointNumber = null;

    private GameObject[] gPointNumber = null;

    private GameObject gGetPt = null;

    private int point;

    private int bPoint;

    private int dispPoint;

    private int diffPoint;

    private bool bPointPlus;

    private int time;

    private int bTime;

    private int wSuji;

    private int wKeta;

    /// <summary>
    /// Milliseconds each tick's step is scaled against: a tick adds elapsed/POINT_TIME of the
    /// target, plus one.
    /// </summary>
    private int POINT_TIME = 1500;

	void Awake ()
    {
        POSITION_GET_POINT = new[]
        {
            new Vector3(0.00f, 0.00f, 0.0f),
            new Vector3(-0.08f, 0.00f, 0.0f),
            new Vector3(-0.16f, 0.00f, 0.0f),
            new Vector3(-0.20f, 0.00f, 0.0f),
            new Vector3(-0.28f, 0.00f, 0.0f),
            new Vector3(-0.36f, 0.00f, 0.0f),
            new Vector3(-0.44f, 0.00f, 0.0f),
            new Vector3(-0.48f, 0.00f, 0.0f),
            new Vector3(-0.56f, 0.00f, 0.0f)
        };

        // The sprites are spawned once from prePointNumber, so the prefab must be assigned before
        // Awake, and each sits at its slot offset under this object.
        gPointNumber = new GameObject[ITEM_GET_POINT];
        for (int i = 0; i < ITEM_GET_POINT; i++)
        {
            gPointNumber[i] = Instantiate(prePointNumber) as GameObject;
            gPointNumber[i].transform.parent = transform;
            gPointNumber[i].transform.localPosition = POSITION_GET_POINT[i];
        }

        gGetPt = transform.Find("RecipeGetPt").gameObject;
    }

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (bPointPlus == true)
        {
            setPointPlus();
        }
	}

    //初期化
    private void sync()
    {
        if (dispPoint != point)
        {
            dispPoint = point;
            setPoint(dispPoint);
            bPointPlus = false;
        }
    }

    //最終
    private void turn()
    {
        bPointPlus = false;
        setEnabled(false);
    }

    //点数加算開始
	private void turnHalf(int p)
	{
        point = p;
        dispPoint = 0;

        bPointPlus = true;
        // Base time in milliseconds; setPointPlus measures each step from here and then moves it
        // forward.
        bTime = (int)(Time.time*1000);
	}
    //ストップ
    private void stop()
    {
        bPointPlus = false;
    }
    //リスタート
    private void restart()
    {
        bPointPlus = true;
        // A fresh base time keeps the paused period from being added in one jump when counting
        // resumes.
        bTime = (int)(Time.time * 1000);
    }

    //映る映らない
    private void setEnabled(bool b)
    {
        for (int i = 0; i < ITEM_GET_POINT; i++)
        {
            gPointNumber[i].renderer.enabled = false;
        }
        gGetPt.renderer.enabled = false;
    }

    //数字表示
    private void setPoint(int p)
    {
        wSuji = p;
        wKeta = 0;

        for (int i = 0; i < ITEM_GET_POINT; i++)
        {
            // Digits are consumed lowest first, so once none remain the later slots are hidden and
            // no leading zeros show; a value of 0 hides every slot but still shows the label.
            if (wSuji == 0)
            {
                gPointNumber[i].renderer.enabled = false;
            }
            else
            {
                // Comma slots draw NUMBER_COMMA without consuming a digit, so 1234567 fills the
                // slots from the right as 7,6,5,comma,4,3,2,comma,1, read as 1,234,567; at most
                // seven digits fit.
                if ((i == 3) || (i == 7))
                {
                    gPointNumber[i].SendMessage("setImage", NUMBER_COMMA);
                }
                else
                {
                    wKeta = wSuji % 10;
                    wSuji = wSuji / 10;
                    gPointNumber[i].SendMessage("setImage", wKeta);
                }
                gPointNumber[i].renderer.enabled = true;
            }
        }

        gGetPt.renderer.enabled = true;
    }

    private void setPointPlus()
    {
        //全部足しまいたら
        if (dispPoint == point)
        {
            bPointPlus = false;
            return;
        }

        time = (int)(Time.time * 1000);

        //足す分
        diffPoint = (((time - bTime) * 10000) / POINT_TIME * point) / 10000 + 1;
        bTime = time;

        bPoint = dispPoint;
        dispPoint += diffPoint;

        //指定分足しまいたら終了
        if (dispPoint >= point)
        {
            // Clamping stops overshoot, so the last tick lands exactly on the target and the next
            // Update ends the count.
            dispPoint = point;
        }

        if (bPoint != dispPoint)
        {
            setPoint(dispPoint);
        }
    }

}
