/// <summary>
/// Keys for the main menu's five items, 0 to 4.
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
	
	protected override void moveSelect(bool loop, int direction) {
		switch (direction) {
		case 0:
			// Stops at the ends unless loop is set, then wraps around.
			if (menu.selectMain == 0) {
				if (loop) {
					menu.selectMain = 4;
				}
			} else {
				menu.selectMain--;
			}
			break;
		case 1:
			if (menu.selectMain == 4) {
				if (loop) {
					menu.selectMain = 0;
				}
			} else {
				menu.selectMain++;
			}
			break;
		}
	}
}
