/// <summary>
/// Stage grid of 2 columns by 5: stages 0 to 4 on the left, 5 to 9 on the right.
/// </summary>
public class KeyMenuStage : KeyAction {
	private const float KEY_INTERVAL = 0.25f;
	private MainDataMenu menu;
	//---Constructor
	public KeyMenuStage(){
	}
	
	public void setData(CommonData d) {
		KeyUseData use	= new KeyUseData();
		use.interval	= KEY_INTERVAL;
		use.bHorizontal	= true;
		use.bVertical	= true;
		use.bOK			= true;
		use.bCancel		= true;
		setData(d.dataKeyMouse, use);
		menu	= d.dataMenu;
	}

	protected override void moveSelect(bool loop, int direction) {
		switch (direction) {
		// Horizontal moves jump by 5 to the other column, wrapping only when loop is set.
		case LEFT:
			if (menu.selectStage < 5) {
				if (loop) {
					menu.selectStage += 5;
				}
			} else {
				menu.selectStage -= 5;
			}
			break;
		case RIGHT:
			if (menu.selectStage >= 5) {
				if (loop) {
					menu.selectStage -= 5;
				}
			} else {
				menu.selectStage += 5;
			}
			break;
		case UP:
			// Vertical moves stay within a column; with loop, 0 goes to 4 and 5 goes to 9, and
			// back.
			if (menu.selectStage == 0 || menu.selectStage == 5) {
				if (loop) {
					menu.selectStage += 4;
				}
			} else {
				menu.selectStage--;
			}
			break;
		case DOWN:
			if (menu.selectStage == 4 || menu.selectStage == 9) {
				if (loop) {
					menu.selectStage -= 4;
				}
			} else {
				menu.selectStage++;
			}
			break;
		}
	}
}
