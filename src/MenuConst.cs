/// <summary>
/// Menu screen ids (0 to 3), transition targets (11 to 13), main menu rows MAIN_STAGE to MAIN_END
/// (0 to 4) and the how-to page range 0 to 6 that the key handlers wrap between.
/// </summary>
public class MenuConst {
	public const int MENU_MAIN 			= 0;
	public const int MENU_STAGE 		= 1;
	public const int MENU_HOWTO 		= 2;
	public const int MENU_STAFF 		= 3;
	public const int MENU_TO_GAME 		= 11;
	public const int MENU_TO_OPENING	= 12;
	public const int MENU_TO_END		= 13;
	public const int MENU				= 2;
	public const int STAGE				= 3;
	public const int MAIN_STAGE			= 0;
	public const int MAIN_HOWTO			= 1;
	public const int MAIN_STAFF			= 2;
	public const int MAIN_OPENING		= 3;
	public const int MAIN_END			= 4;
	public const int HOWTO_START		= 0;
	public const int HOWTO_END			= 6;
}
