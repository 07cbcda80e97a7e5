using UnityEngine;

/// <summary>
/// End sequence: a black line on game over, then the win or lose message for the result.
/// </summary>
public class GameEnd : ManagerGameMonoBehaviour {

	public GameObject preBlackLine;
	
	private GameObject gBlackLine;

	private GameObject gEndClear;
	private GameObject gEndLose;

	// Use this for initialization
	private void Awake () {
		gBlackLine = Instantiate(preBlackLine) as GameObject;
		gBlackLine.transform.parent = transform;
		gBlackLine.transform.localPosition = Vector3.zero;
		
		gEndClear = transform.Find("GameEndClear").gameObject;
		gEndLose  = transform.Find("GameEndLose").gameObject;
	}
	
	// Use this for initialization
	private void Start () {
	
	}
	
	// Update is called once per frame
	private void Update () {
	
	}

	private void startManagerOver() {
		gBlackLine.SendMessage("startBlackLineEnd");
	}

	/// <summary>
	/// Any result other than GAME_OVER, trouble included, shows the clear message.
	/// </summary>
	private void startManagerEnd(int endresult) {
		if (endresult == GameConst.GAME_OVER) {
			gEndLose.SendMessage("startEndLoseMessage");
		} else {
			gEndClear.SendMessage("startEndClearMessage");
		}
	}

}
