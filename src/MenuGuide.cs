/// <summary>
/// Shows one guide image per screen; how-to and staff share image 2.
/// </summary>
public class MenuGuide : ImageMonoBehaviour {
	//定数
	private const int MENU_MAIN		= 0;
	private const int MENU_STAGE	= 1;
	private const int MENU_HOWTO	= 2;
	private const int MENU_STAFF	= 3;

	//Constructor
	public MenuGuide() {
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	//-------------------------------------------------------シーン処理
	void setGuide(int menu) {
		switch (menu) {
		case MENU_MAIN:
			setImage(0);
			break;
		case MENU_STAGE:
			setImage(1);
			break;
		case MENU_HOWTO:
		case MENU_STAFF:
			setImage(2);
			break;
		}
	}
}
