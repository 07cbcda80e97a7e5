/// <summary>
/// Which keys a screen reads, and the repeat delay of a held arrow key.
/// </summary>
public class KeyUseData
{
	public float interval;
	public bool bHorizontal;
	public bool bVertical;
	public bool bOK;
	public bool bCancel;
	public bool bSpace;
	public bool bGroupLeft;
	public bool bGroupRight;

	public KeyUseData ()
	{
		interval = 0f;
		bHorizontal = false;
		bVertical = false;
		bOK = false;
		bCancel = false;
		bSpace = false;
		bGroupLeft = false;
		bGroupRight = false;
	}
}
