/// <summary>
/// Full-screen black fade; the animation events call the manager when a fade ends.
/// </summary>
public class MenuBlack : ManagerMenuMonoBehaviour {
	//---Constructor
	public MenuBlack() {
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	//-------------------------------------------------------推移アニメーション処理
	void startAnimeFadeIn() {
		animation.Play("menu_fade_in");
	}
	//---推移処理終了
	void eventEndAnimeFadeIn() {
		// Hidden after the fade-in so it does not cover the menu.
		renderer.enabled = false;
		manager.managerSceneStart();
	}

	void startAnimeFadeOut() {
		// Shown again before the fade-out plays.
		renderer.enabled = true;
		animation.Play("menu_fade_out");
	}
	void eventEndAnimeFadeOut() {
		manager.managerSceneEnd();
	}
}
