/// <summary>
/// Contents of the save file; all 0 when there is none.
/// </summary>
public class DataSave
{
	public int opening;				// 1:オープニングを見た
	public DataSaveStage[] stage;

	public DataSave ()
	{
		opening = 0;
		stage = new DataSaveStage[CommonData.ITEM_STAGE];
		for(int i=0;i<stage.Length;i++){
			stage[i] = new DataSaveStage();
		}
	}
}
