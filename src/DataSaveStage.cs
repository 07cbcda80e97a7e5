/// <summary>
/// Saved records of one stage.
/// </summary>
public class DataSaveStage
{
	public int hiScore;
	public int maxCookCombo;
	public int[] maxRecipeCombo;	// カードごと(4枚)

	public DataSaveStage ()
	{
		hiScore = 0;
		maxCookCombo = 0;
		maxRecipeCombo = new int[4];
	}
}
