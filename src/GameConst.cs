/*
 * Shared constants for the game screen: sound volumes and effect indices, scene and game state
 * codes, food and belt sizes, combo limits, sorting orders, score table indices, time thresholds,
 * kobito and character codes, stop menu choices and speed settings. Most groups are consecutive
 * indices starting at 0.
 */
using UnityEngine;

public class GameConst {

	// Sound
	public const float VOLUME_BGM		   = 0.2f;
	public const float VOLUME_BGM_STOP	   = 0.1f;
	
	/// <summary>
	/// Effect indices run without gaps from 0 to 14, so a new one would take 15.
	/// </summary>
	public const int SE_GAME_BELT		= 0;
	public const int SE_GAME_MOVE		= 1;
	public const int SE_GAME_SELECT		= 2;
	public const int SE_GAME_CHANGE		= 3;
	public const int SE_GAME_CANCEL		= 4;
	public const int SE_GAME_COOK_MAIN	= 5;
	public const int SE_GAME_COOK		= 6;
	public const int SE_GAME_TRABLE		= 7;
	public const int SE_GAME_STOP		= 8;
	public const int SE_GAME_CLEAR		= 9;
	public const int SE_GAME_FAIL		=10;
	public const int SE_GAME_OPERATION_OVER	 	= 11;
	public const int SE_GAME_FRAME_CHANGE		= 12;
	public const int SE_GAME_END		=13;
	public const int SE_GAME_SPEED		= 14;

	public const int SE_STOP_SELECT		= 0;
	public const int SE_STOP_MOVE		= 1;

	// SCENE
	public const int SCENE_IN		= 0;
	public const int SCENE_START    = 1;
	public const int SCENE_GAME		= 2;
	public const int SCENE_STOP		= 3;
	public const int SCENE_RESTART  = 4;
	public const int SCENE_OVER     = 5;
	public const int SCENE_END      = 6;
	public const int SCENE_END_AFTER= 7;
	public const int SCENE_OUT      = 8;
	public const int SCENE_SAVE     = 9;
	public const int SCENE_CHANGE	= 10;

	// FOOD
	public const int FOOD_NONE	  = 0;
	/// <summary>
	/// Negative, unlike every other food code here.
	/// </summary>
	public const int FOOD_HATENA  =-1;
	public const int FOOD_WITCH   =37;
	public const int FOOD_NEXT    = 5;
	public const int FOOD_BELT_X  = 7;
	public const int FOOD_BELT_Y  = 5;

	public const int FOOD_STOCK   =10;
	public const int FOOD_LOST    = 5;
	public const int FOOD_MIDDLE  =10;
	public const int FOOD_TRABLE  = 5;
	public const int FOOD_JUDGE   =15;
	
	// GAME
	public const int GAME_MAIN       = 0;
	public const int GAME_TRABLE     = 1;
	public const int GAME_RETRABLE   = 2;
	public const int GAME_OVER       = 3;
	public const int GAME_OVER_TRABLE= 4;

	/// <summary>
	/// 99 is the largest value that the two-digit counters in GameCookCombo and GameCookCount can
	/// draw in full.
	/// </summary>
	public const int MAX_COOK_COMBO	   = 99;
	public const int MAX_COOK_COMBO_COUNT = 99;
	public const int MAX_RECIPE_COMBO    = 99;
	public const int MAX_COOK_LOOP	   = 10;

	// FOOD INDEX
	public const int INDEX_CLEAR_FOOD = 3;

	// ORDER LAYER
	public const int ORDER_FOOD_COOK_MIDDLE = 1000;
	public const int ORDER_FOOD_BLACKCAT    = 1010;
	public const int ORDER_FOOD_MIDDLE      = 1020;
	public const int ORDER_FOOD_MIDDLE_NEXT = 1100;
	public const int ORDER_FOOD_NEXT        = 1100;
	public const int ORDER_FOOD_BELT        = 1150;
	public const int ORDER_FOOD_BELT_STOCK  = 1200;
	public const int ORDER_FOOD_BELT_COOK   = 1200;
	public const int ORDER_FOOD_TRABLE      = 1204;
	public const int ORDER_FOOD_STOCK       = 1400;
	public const int ORDER_FOOD_STOCK_COOK  = 1410;
	public const int ORDER_FOOD_LOST        = 1410;
	public const int ORDER_RU_TRABLE_INIT   = 1250;

	// SCORE TABLE
	public const int SCORE_HISCORE      = 0;
	public const int SCORE_TARGET_POINT = 1;
	public const int SCORE_HIGH_POINT   = 2;
	
	// TIME
	public const int TIME_ATTENTION = 30;
	public const int TIME_DANGER	= 10;
	
	// KOBITO
	public const int KOBITO_G     = 0;
	public const int KOBITO_R     = 1;
	public const int KOBITO_B     = 2;

	public const int PERCENT_KOBITO_NEXT_TUMBLE = 1;
	public const int PERCENT_KOBITO_NEXT_SLEEP  = 4;
	public const int PERCENT_KOBITO_MIDDLE_SLEEP= 10;

	public const int KOBITO_DIRECT_L = 0;
	public const int KOBITO_DIRECT_R = 1;
	public const int KOBITO_DIRECT_F = 2;

	// CHARACTER
	public const int CHARACTER_PATI = 0;
	public const int CHARACTER_SIE  = 1;
	public const int CHARACTER_RU   = 2;

	// ORDER CHARACTER SMOKE
	public const int ORDER_SMOKE_PATI = 850;
	public const int ORDER_SMOKE_SIE  = 851;
	public const int ORDER_SMOKE_RU   = 852;

	// STOP
	public const int STOP_REGAME              = 0;
	public const int STOP_RESTART             = 1;
	public const int STOP_REMENU			  = 2;

	public const int SPEED_NONE = 0;
	public const int SPEED_OVER = 1;
	public const int SPEED_SELECT = 2;

	public const int GUIDE_SPEED_NORMAL    = 0;
	public const int GUIDE_SPEED_ACCEL     = 1;

	public const float TIME_SPEED = 1.75f;
	public const float TIME_NORMAL = 1.0f;

}
