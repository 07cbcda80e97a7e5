/*
 * Relays game-phase commands to the three character children found in Awake, fanning each message
 * out to all of them. init must run first, because it stores the MainDataGame whose time,
 * trableClean and endresult fields are passed on by turn, turnTrable and end. In start and end,
 * one character chosen at random also gets a balloon message.
 */
using UnityEngine;

public class GameCharacter : MonoBehaviour {
	private MainDataGame data;

	GameObject gPati;
	GameObject gSie;
	GameObject gRu;

	void Awake(){
		gPati = transform.Find ("CharacterPati").gameObject;
		gSie = transform.Find ("CharacterSie").gameObject;
		gRu = transform.Find ("CharacterRu").gameObject;
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	private void init(MainDataGame d){
		this.data = d;
		gPati.SendMessage ("init");
		gSie.SendMessage ("init");
		gRu.SendMessage ("init");
	}

	private void mainIn(){
		gPati.SendMessage ("mainIn");
		gSie.SendMessage ("mainIn");
		gRu.SendMessage ("mainIn");
	}

	private void start(){
		gPati.SendMessage("start");
		gSie.SendMessage ("start");
		gRu.SendMessage ("start");
		
		// Random.Range with ints excludes the upper bound, so this yields 0, 1 or 2. A value that
		// matches none of the character cases shows no balloon.
		switch(UnityEngine.Random.Range (0,3)){
		case GameConst.CHARACTER_PATI:
			gPati.SendMessage("setStartBalloon");
			break;
		case GameConst.CHARACTER_SIE:
			gSie.SendMessage ("setStartBalloon");
			break;
		case GameConst.CHARACTER_RU:
			gRu.SendMessage ("setStartBalloon");
			break;
		}
	}
	
	private void turn(){
		gPati.SendMessage("turn",data.time);
		gSie.SendMessage ("turn", data.time);
		gRu.SendMessage ("turn", data.time);

	}

	private void turnTrable(){
		gPati.SendMessage ("turnTrable");
		gSie.SendMessage ("turnTrable");
		// Only Ru receives trableClean, which picks the trouble animation it plays.
		gRu.SendMessage ("turnTrable", data.trableClean);
	}

	private void stop(){
		gPati.SendMessage ("stop");
		gSie.SendMessage ("stop");
		gRu.SendMessage ("stop");
	}

	private void restart(){
		gPati.SendMessage ("restart");
		gSie.SendMessage ("restart");
		gRu.SendMessage ("restart");
	}

	private void over(){
		gPati.SendMessage ("over");
		gSie.SendMessage ("over");
		gRu.SendMessage ("over");
	}

	private void end(){
		gPati.SendMessage ("end",data.endresult);
		gSie.SendMessage ("end", data.endresult);
		gRu.SendMessage ("end", data.endresult);
		
		switch(UnityEngine.Random.Range (0,3)){
		case GameConst.CHARACTER_PATI:
			gPati.SendMessage("setEndBalloon", data.endresult);
			break;
		case GameConst.CHARACTER_SIE:
			gSie.SendMessage ("setEndBalloon", data.endresult);
			break;
		case GameConst.CHARACTER_RU:
			gRu.SendMessage ("setEndBalloon", data.endresult);
			break;
		}
	}
}
