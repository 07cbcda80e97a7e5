/// <summary>
/// One row of data/stage.csv: the stage's dishes, goals and the four recipe cards.
/// </summary>
public class DataFileStage
{
	public int sweet;			// スイーツ
	public int middle1;			// 中間料理(0:なし)
	public int middle2;
	public int middle3;
	public int clear;			// 作るスイーツの数
	public int time;			// 制限時間
	public int cardpoint;		// 目標点
	public int highpoint;		// ハイスコア目標点

	// Cards 0..2 are middle1..3, card 3 the sweet; recipeFood[c,i] is 0 for an empty slot.
	public int[] recipePoint;
	public int[,] recipeFood;

	public DataFileStage ()
	{
		recipePoint = new int[4];
		recipeFood = new int[4,6];
	}
}
