/*
 * Parent of the stage info panel that relays init and changeInfo to its fixed and variable halves.
 * init hides the variable half until setStartAfter reactivates it. The in animation also starts
 * the fixed half's child animations, while the out animation plays on this object alone.
 */
using UnityEngine;

public class MenuStageInfo : MonoBehaviour {

	private GameObject gInfoFix;
	private GameObject gInfoVariable;

	// Use this for initialization
	void Awake () {
		gInfoFix = transform.Find("StageInfoFix").gameObject;
		gInfoVariable = transform.Find("StageInfoVariable").gameObject;
	}
	void Start () {}
	void Update () {}

	void init(MainDataMenu d){
		gInfoFix.SendMessage("init",d);
		gInfoVariable.SendMessage("init",d);
		setActive(false);
	}
	void setStartAfter(){
		setActive(true);
	}

	void setActive(bool b){
		gInfoVariable.SetActive(b);
	}
	
	void changeInfo(int i){
		gInfoFix.SendMessage("changeInfo",i);
		gInfoVariable.SendMessage("changeInfo",i);
	}

	void startAnimeStageInfoIn(){
		animation.Play("menu_stage_info_in");
		
		gInfoFix.SendMessage("startAnimeStageInfoFixIn");
	}
	void startAnimeStageInfoOut(){
		animation.Play("menu_stage_info_out");
	}
}
