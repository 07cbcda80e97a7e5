/*
 * A small frame that shows title image number index on init, so setIndex must run first.
 * setEnabled shows or hides the frame and its title together by switching both renderers.
 */
using UnityEngine;

public class MenuStageSubWakuS : MonoBehaviour {

	private GameObject gTitleS;
	private int index;

	// Use this for initialization
	void Awake () {
		gTitleS = transform.Find("StageSubTitleS").gameObject;
		index = 0;
	}
	void Start () {}
	void Update () {}

	void setIndex(int i){ index = i; }
	void init(){
		gTitleS.SendMessage ("setImage",index);
	}

	void setEnabled(bool b){
		renderer.enabled = b;
		gTitleS.renderer.enabled = b;
	}

	void startAnimeStageWakuSIn(){
		animation.Play("menu_stage_wakus_in");
	}
}
