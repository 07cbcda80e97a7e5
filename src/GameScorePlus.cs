using UnityEngine;

/// <summary>
/// Bonus balloon with its plus-number; shown only when the bonus is above zero.
/// </summary>
public class GameScorePlus : MonoBehaviour
{
    private GameObject gScoreBalloon;
    private GameObject gScorePlus;

	// Use this for initialization
	void Awake ()
    {
        gScoreBalloon = transform.Find("ScorePlusBalloon").gameObject;
        gScorePlus = transform.Find("ScorePlusPoint").gameObject;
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
        gScoreBalloon.renderer.enabled = false;
        gScorePlus.SendMessage("init");
    }
    //初期化

    //変数の初期化
    private void turn()
    {
        gScoreBalloon.renderer.enabled = false;
        gScorePlus.SendMessage("turn");
    }
    //変数の初期化

    //ポイント変更
    private void turnHalf(int s)
    {
        // Zero or negative bonuses leave the balloon and number hidden.
        if (s > 0)
        {
            gScoreBalloon.renderer.enabled = true;
            gScorePlus.SendMessage("turnHalf", s);
        }
    }
    //ポイント変更
}
