using UnityEngine;

/// <summary>
/// Plays the start message animation on its child.
/// </summary>
public class GameStartMessage : MonoBehaviour
{
    GameObject gStartMessageData;

	// Use this for initialization
    void Awake()
    {
        gStartMessageData = transform.Find("StartMessageData").gameObject;
    }

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    //スタートメッセージ開始
    //何も引数がない
    //startMessageDataのアニメーションを実行
    private void startStartMessage()
    {
        gStartMessageData.animation.Play("game_start_message");
    }
    //スタートメッセージ開始
}
