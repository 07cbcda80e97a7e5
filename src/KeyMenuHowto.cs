/// <summary>
/// Keys for the how-to page list: up and down step through pages 0 to 6, and cancel leaves.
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

	protected override void moveSelect(bool loop, int direction) {
		switch (direction) {
		case 0:
			// Stops at the ends unless loop is set, then wraps 0 to 6 and back.
			if (menu.selectHowto == 0) {
				if (loop) {
					menu.selectHowto = 6;
				}
			} else {
				menu.selectHowto--;
			}
			break;
		case 1:
			if (menu.selectHowto == 6) {
				if (loop) {
					menu.selectHowto = 0;
				}
			} else {
				menu.selectHowto++;
			}
			break;
		}
	}
}
