/*
 * A large frame whose title image matches its index. setIndex must run before init, which selects
 * title image number index.
 */
using UnityEngine;

public class MenuStageSubWakuL : MonoBehaviour {

	private GameObject gTitleL;
	private int index;

	// Use this for initialization
	void Awake () {
		gTitleL = transform.Find("StageSubTitleL").gameObject;
		index = 0;
	}
	void Start () {}
	void Update () {}

	void setIndex(int i){ index = i; }
	void init(){
		gTitleL.SendMessage ("setImage",index);
	}

	void startAnimeStageWakuLIn(){
		animation.Play("menu_stage_wakul_in");
	}
}
