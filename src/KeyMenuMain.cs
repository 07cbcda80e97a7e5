/// <summary>
/// Key handler for the main menu: setData turns on vertical moves and OK with a 0.25 repeat
/// interval and binds the shared MainDataMenu, and moveSelect steps its selectMain field between
/// MAIN_STAGE and MAIN_END.
/// </summary>
public class KeyMenuMain : KeyAction {
	private const float KEY_INTERVAL = 0.25f;
	private MainDataMenu menu;
	//---Constructor
	public KeyMenuMain() {
	}

	public void setData(CommonData d) {
		KeyUseData use	= new KeyUseData();
		use.interval	= KEY_INTERVAL;
		use.bVertical	= true;
		use.bOK			= true;
		setData(d.dataKeyMouse, use);
		menu	= d.dataMenu;
	}
	
	/// <summary>
	/// Example: at MAIN_END (4), DOWN sets MAIN_STAGE (0) only when loop is true; otherwise the
	/// value stays put.
	/// </summary>
	protected override void moveSelect(bool loop, int direction) {
		switch (direction) {
		case UP:
			if (menu.selectMain == MenuConst.MAIN_STAGE) {
				if (loop) {
					menu.selectMain = MenuConst.MAIN_END;
				}
			} else {
				menu.selectMain--;
			}
			break;
		case DOWN:
			if (menu.selectMain == MenuConst.MAIN_END) {
				if (loop) {
					menu.selectMain = MenuConst.MAIN_STAGE;
				}
			} else {
				menu.selectMain++;
			}
			break;
		}
	}
}
