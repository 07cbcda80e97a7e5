/// <summary>
/// Key and mouse state shared by every screen: one state per KeyCtrl entry, and which of the two
/// is in control.
/// </summary>
public class KeyMouseData
{
	public bool mouseMove;
	public bool keyArrowPress;
	public int[] key;

	public KeyMouseData ()
	{
		mouseMove = false;
		keyArrowPress = false;
		key = new int[KeyCtrl.ITEM_KEY];
	}
}
