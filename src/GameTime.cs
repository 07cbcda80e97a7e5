/*
 * Forwards timer commands to two children found by name, TimeLimit and TimeTrable. bTrable records
 * whether turn or turnTrable ran last, and stop and restart go only to that child. It starts
 * false, so a stop before any turn goes to TimeLimit.
 */
using UnityEngine;

public class GameTime : MonoBehaviour {

	//---------------------------------------------
	// オブジェクト
	//---------------------------------------------
	private GameObject	gTimeLimit;
	private GameObject	gTimeTrable;

	//---------------------------------------------
	// メンバ変数
	//---------------------------------------------
	private bool		bTrable;

	void Awake () {
		// transform.Find returns null for a missing child, so a missing name makes Awake throw
		// here.
		gTimeLimit	= transform.Find( "TimeLimit").gameObject;
		gTimeTrable	= transform.Find( "TimeTrable").gameObject;
	}

	void Start () {
	}

	void Update () {
	}

	private void init ( MainDataGame d) {
		gTimeLimit.SendMessage( "init", d);
		gTimeTrable.SendMessage( "init", d);
	}

	private void turn () {
		bTrable		= false;
		gTimeLimit.SendMessage( "turn");
	}

	private void turnTrable () {
		bTrable		= true;
		gTimeTrable.SendMessage( "turnTrable");
	}

	private void stop () {
		if ( bTrable) {
			gTimeTrable.SendMessage( "stop");
		} else {
			gTimeLimit.SendMessage( "stop");
		}
	}

	private void restart () {
		if ( bTrable) {
			gTimeTrable.SendMessage( "restart");
		} else {
			gTimeLimit.SendMessage( "restart");
		}
	}

}
