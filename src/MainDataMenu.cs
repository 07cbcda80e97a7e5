/// <summary>
/// Menu selection state and stage tables; the tables start null and every selection index starts at
/// zero.
/// </summary>
public class MainDataMenu
{
	public DataSaveStage[] saveStage;
	public DataFileStage[] fileStage;
	public int selectMain;
	public int selectStage;
	public int selectHowto;

	public MainDataMenu ()
	{
		saveStage = null;
		fileStage = null;
		selectMain = 0;
		selectStage = 0;
		selectHowto = 0;
	}
}
