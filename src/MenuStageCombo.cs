/*
 * Fills one sweet-combo slot of the stage info panel. setData picks a food id for this slot's
 * index from the selected stage's file data and pairs it with the saved best recipe combo at the
 * same index. setSweetCombo then updates the frame and digit children by message, so setIndex must
 * run before setData.
 */
using UnityEngine;

public class MenuStageCombo : MonoBehaviour {

	private GameObject gComboWaku;
	private GameObject gComboData;

	private int index;

	// Use this for initialization
	void Awake () {
		gComboWaku = transform.Find("StageComboWaku").gameObject;
		gComboData = transform.Find("StageComboData").gameObject;

		// ---------- ここから ----------
		index = 0;
		// ---------- ここまで ----------
	}
	void Start () {}
	void Update () {}

	void setIndex(int i){ index = i; }
	void setData(MainDataMenu data){
		int sweet = 0;
		// Index 0 to 2 reads middle1 to middle3 and index 3 reads sweet; any other index leaves
		// sweet at 0.
		switch(index){
		case 0:	sweet = data.fileStage[data.selectStage].middle1;	break;
		case 1:	sweet = data.fileStage[data.selectStage].middle2;	break;
		case 2:	sweet = data.fileStage[data.selectStage].middle3;	break;
		case 3:	sweet = data.fileStage[data.selectStage].sweet;		break;
		}
		setSweetCombo(sweet,data.saveStage[data.selectStage].maxRecipeCombo[index]);
	}

	void setSweetCombo(int food, int combo){
		// A food id of 0 takes the empty branch: the frame shows its empty image and the digit
		// object is deactivated without being sent the combo.
		if(food == 0){
			gComboWaku.SendMessage("setNoFood");
			gComboData.SetActive(false);
		}else{
			gComboWaku.SendMessage("setFood",food);
			gComboData.SetActive(true);
			gComboData.SendMessage("setData",combo);
		}
	}
}
