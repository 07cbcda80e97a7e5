using UnityEngine;

/// <summary>
/// Starts the black line and the start message together when the start phase begins.
/// </summary>
public class GameStart : ManagerGameMonoBehaviour
{
    public GameObject preBlackLine = null;

    private GameObject gBlackLine = null;

    private GameObject gStartMessage;

	// Use this for initialization
    void Awake()
    {
        gBlackLine = Instantiate(preBlackLine) as GameObject;
        gBlackLine.transform.parent = transform;
        gBlackLine.transform.localPosition = Vector3.zero;

        gStartMessage = transform.Find("GameStartMessage").gameObject;
    }

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
    void Update()
    {

	}

    //スタート開始
    private void startManagerStart()
    {
        gBlackLine.SendMessage("startBlackLineStart");

        gStartMessage.SendMessage("startStartMessage");
    }
    //スタート開始
}
