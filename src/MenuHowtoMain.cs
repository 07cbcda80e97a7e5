/*
 * Builds one how-to page from two copies of a base prefab and a name child; setInit forwards the
 * page index to the two copies as upper and lower halves, then picks the name image and position.
 */
using UnityEngine;

public class MenuHowtoMain : MonoBehaviour {
	public GameObject preBase;			//---説明ベースのプレハブ
	private GameObject gBase1;			//---説明ベース
	private GameObject gBase2;			//---説明ベース
	private GameObject gName;			//---名前

	public MenuHowtoMain() {
	}

	void Awake () {
		//---説明の初期化
		gName			= transform.Find("HowtoName").gameObject;
		gBase1			= Instantiate(preBase) as GameObject;
		gBase1.transform.parent		= transform;
		gBase1.transform.position	= Vector3.zero;
		gBase2			= Instantiate(preBase) as GameObject;
		gBase2.transform.parent		= transform;
		gBase2.transform.position	= Vector3.zero;
	}

	void Start () {
	}
	
	void Update () {
	}
	
	/// <summary>
	/// Example: page 4 uses name image 1 at (7.26, -4.05); pages 0 to 5 cycle images 0, 1, 2 and
	/// page 6 uses 3 at a smaller x.
	/// </summary>
	void setInit(int i) {
		int wImage = 0;
		Vector3 vName = new Vector3();
		// Both halves receive the same page index and pick their own layout from it.
		gBase1.SendMessage("setInit1", i);
		gBase2.SendMessage("setInit2", i);
		switch (i) {
		case MenuConst.HOWTO_START:
			wImage			= 0;
			vName.x			= 7.26f;
			vName.y			= -3.6f;
			break;
		case 1:
			wImage			= 1;
			vName.x			= 7.26f;
			vName.y			= -3.71f;
			break;
		case 2:
			wImage			= 2;
			vName.x			= 7.26f;
			vName.y			= -3.76f;
			break;
		case 3:
			wImage			= 0;
			vName.x			= 7.26f;
			vName.y			= -3.38f;
			break;
		case 4:
			wImage			= 1;
			vName.x			= 7.26f;
			vName.y			= -4.05f;
			break;
		case 5:
			wImage			= 2;
			vName.x			= 7.26f;
			vName.y			= -3.65f;
			break;
		case MenuConst.HOWTO_END:
			wImage			= 3;
			vName.x			= 6.5f;
			vName.y			= -3.75f;
			break;
		}
		gName.SendMessage("setImage", wImage);
		gName.transform.position	= vName;
	}
}
