using UnityEngine;

/// <summary>
/// Separator line that plays a slide-in animation.
/// </summary>
public class MenuStageLine : MonoBehaviour {

	// Use this for initialization
	void Start () {}
	void Update () {}

	void startAnimeStageLineIn(){
		animation.Play("menu_stage_line_in");
	}
}
