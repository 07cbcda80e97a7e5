using UnityEngine;

/// <summary>
/// Passes the stage index to the stage number display.
/// </summary>
public class GameStage : MonoBehaviour
{
    GameObject gStageNo;

	// Use this for initialization
    void Awake()
    {
        gStageNo = transform.Find("StageNo").gameObject;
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
    private void init(int s)
    {
        gStageNo.SendMessage("setStageNo", s);
    }
    //初期化

}
