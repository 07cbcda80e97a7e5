/// <summary>
/// Key handler that enables only cancel, with no movement or interval.
/// </summary>
public class KeyMenuStaff : KeyAction {
	//---Constructor
	public KeyMenuStaff(){

	}

	public void setData(KeyMouseData d) {
		KeyUseData use	= new KeyUseData();
		use.bCancel		= true;
		setData(d, use);
	}
}
