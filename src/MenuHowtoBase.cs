/*
 * Lays out one half of a how-to page: setInit1 fills the upper half and setInit2 the lower half,
 * each finding the three named children and giving them an image index and a world position chosen
 * by page index. Image and data x stay fixed at 3.25 and 3.15 while their y, and both coordinates
 * of the character, vary per page. Page i uses image 2i in the upper half and 2i+1 in the lower.
 */
using UnityEngine;

public class MenuHowtoBase : MonoBehaviour {
	private GameObject gImage;
	private GameObject gData;
	private GameObject gCharacter;

	public MenuHowtoBase() {
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	void setInit1(int i) {
		Vector3 v1 = new Vector3();
		Vector3 v2 = new Vector3();
		Vector3 v3 = new Vector3();

		// Children are looked up by name on each call, so either setter can run first.
		setInit();
		v1.x	= 3.25f;
		v2.x	= 3.15f;
		// An index outside 0 to 6 matches no case and leaves every y, and the character x, at
		// zero.
		switch (i) {
		case MenuConst.HOWTO_START:
			v1.y	= -1.15f;
			v2.y	= -2.4f;
			v3.x	= 7.14f;
			v3.y	= -2.32f;
			break;
		case 1:
			v1.y	= -1.4f;
			v2.y	= -2.35f;
			v3.x	= 7.08f;
			v3.y	= -2.38f;
			break;
		case 2:
			v1.y	= -1.3f;
			v2.y	= -2.7f;
			v3.x	= 7.1f;
			v3.y	= -2.45f;
			break;
		case 3:
			v1.y	= -1.15f;
			v2.y	= -2.52f;
			v3.x	= 7.31f;
			v3.y	= -2.1f;
			break;
		case 4:
			v1.y	= -1.25f;
			v2.y	= -2.7f;
			v3.x	= 7.08f;
			v3.y	= -2.73f;
			break;
		case 5:
			v1.y	= -1.25f;
			v2.y	= -2.45f;
			v3.x	= 7.1f;
			v3.y	= -2.32f;
			break;
		case MenuConst.HOWTO_END:
			v1.y	= -1.15f;
			v2.y	= -2.45f;
			v3.x	= 7.0f;
			v3.y	= -2.45f;
			break;
		}
		// Example: page 3 sends image 6 to all three children here, and setInit2 sends 7.
		gImage.SendMessage("setImage",		i * 2);
		gData.SendMessage("setImage",		i * 2);
		gCharacter.SendMessage("setImage",	i * 2);
		gImage.transform.position		= v1;
		gData.transform.position		= v2;
		gCharacter.transform.position	= v3;
	}

	void setInit2(int i) {
		Vector3 v1 = new Vector3();
		Vector3 v2 = new Vector3();
		Vector3 v3 = new Vector3();
		
		setInit();
		v1.x	= 3.25f;
		v2.x	= 3.15f;
		switch (i) {
		case MenuConst.HOWTO_START:
			v1.y	= -3.7f;
			v2.y	= -4.92f;
			v3.x	= 7.14f;
			v3.y	= -4.64f;
			break;
		case 1:
			v1.y	= -4.25f;
			v2.y	= -5.28f;
			v3.x	= 7.08f;
			v3.y	= -4.62f;
			break;
		case 2:
			v1.y	= -4.1f;
			v2.y	= -5.28f;
			v3.x	= 7.1f;
			v3.y	= -4.62f;
			break;
		case 3:
			v1.y	= -3.4f;
			v2.y	= -4.92f;
			v3.x	= 7.14f;
			v3.y	= -4.62f;
			break;
		case 4:
			v1.y	= -4.55f;
			v2.y	= -5.28f;
			v3.x	= 7.08f;
			v3.y	= -4.62f;
			break;
		case 5:
			v1.y	= -4f;
			v2.y	= -5.28f;
			v3.x	= 6.95f;
			v3.y	= -4.47f;
			break;
		case MenuConst.HOWTO_END:
			v1.y	= -4f;
			v2.y	= -4.92f;
			v3.x	= 7.0f;
			v3.y	= -4.62f;
			break;
		}
		// Odd index keeps the lower half's images distinct from the upper half's 2i.
		gImage.SendMessage("setImage",		i * 2 + 1);
		gData.SendMessage("setImage",		i * 2 + 1);
		gCharacter.SendMessage("setImage",	i * 2 + 1);
		gImage.transform.position		= v1;
		gData.transform.position		= v2;
		gCharacter.transform.position	= v3;
	}

	void setInit() {
		gImage		= transform.Find("HowtoImage").gameObject;
		gData		= transform.Find("HowtoData").gameObject;
		gCharacter	= transform.Find("HowtoCharacter").gameObject;
	}
}
