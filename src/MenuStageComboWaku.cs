/*
 * Switches the combo frame between its food and empty images and shows or hides the food sprite
 * inside it. setFood sends food-1, so food id 1 selects image 0.
 */
using UnityEngine;

public class MenuStageComboWaku : ImageMonoBehaviour {

	private const int WAKU_NO = 1;
	private const int WAKU_FOOD = 0;

	private GameObject gComboFood;

	// Use this for initialization
	void Awake () {
		base.Awake();

		gComboFood = transform.Find("StageComboFood").gameObject;
	}
	void Start () {}
	void Update () {}

	void setNoFood(){
		setImage (WAKU_NO);
		gComboFood.renderer.enabled = false;
	}
	void setFood(int food){
		setImage (WAKU_FOOD);
		gComboFood.renderer.enabled = true;
		gComboFood.SendMessage("setImage",food-1);
	}
}
