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
	/// Failure shows the lose message; both clear results show the clear message.
	/// </summary>
	private void startManagerEnd(int endresult) {
		if (endresult == CommonData.END_RESULT_FAILURE) {
			gEndLose.SendMessage("startEndLoseMessage");
		} else {
			gEndClear.SendMessage("startEndClearMessage");
		}
	}

}
