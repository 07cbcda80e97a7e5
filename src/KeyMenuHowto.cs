/// <summary>
/// Key handler for the how-to page list: setData turns on vertical moves and cancel with a 0.25
/// repeat interval and binds the shared MainDataMenu, and moveSelect steps its selectHowto field
/// between HOWTO_START and HOWTO_END.
/// </summary>
public class KeyMenuHowto : KeyAction {
	private const float KEY_INTERVAL = 0.25f;
	private MainDataMenu menu;
	//---Constructor
	public KeyMenuHowto() {
	}
	
	public void setData(CommonData d) {
		KeyUseData use	= new KeyUseData();
		use.interval	= KEY_INTERVAL;
		use.bVertical	= true;
		use.bCancel		= true;
		setData(d.dataKeyMouse, use);
		menu	= d.dataMenu;
	}

	/// <summary>
	/// Example: at HOWTO_START (0), UP sets HOWTO_END (6) only when loop is true; otherwise the
	/// value stays put.
	/// </summary>
	protected override void moveSelect(bool loop, int direction) {
		switch (direction) {
		case UP:
			if (menu.selectHowto == MenuConst.HOWTO_START) {
				if (loop) {
					menu.selectHowto = MenuConst.HOWTO_END;
				}
			} else {
				menu.selectHowto--;
			}
			break;
		case DOWN:
			if (menu.selectHowto == MenuConst.HOWTO_END) {
				if (loop) {
					menu.selectHowto = MenuConst.HOWTO_START;
				}
			} else {
				menu.selectHowto++;
			}
			break;
		}
	}
}
