/// <summary>
/// Indexes into the game's sound list, the same ones MouseGameMain uses for these actions.
/// </summary>
public class CommonSound
{
	public const int SELECT_BOX		= 2;	// 選択枠
	public const int SELECT_FOOD	= 3;	// 入れ替え
	public const int SELECT_BOX_OFF	= 4;	// 選択枠を取る
	public const int FAIL			= 12;	// 失敗
}
