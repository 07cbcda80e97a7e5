/// <summary>
/// Indexes into KeyMouseData.key, one per key the game reads.
/// </summary>
public class KeyCtrl
{
	public const int UP				= 0;	// ↑
	public const int DOWN			= 1;	// ↓
	public const int LEFT			= 2;	// ←
	public const int RIGHT			= 3;	// →
	public const int OK				= 4;	// Return
	public const int CANCEL			= 5;	// Escape
	public const int SELECT			= 6;	// Space
	public const int GROUP_LEFT		= 7;	// Q
	public const int GROUP_RIGHT	= 8;	// W

	public const int ITEM_KEY		= 9;	// キーの数
}
