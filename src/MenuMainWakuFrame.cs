/*
 * Builds the five main-menu panels from a prefab, places them in a column to the left, and
 * forwards selection changes to them. Awake creates the panels, Start gives each one its index,
 * and init resets their images and start positions. While the slide-in animation plays, LateUpdate
 * pins each panel at its resting spot once it reaches that x, so the panels stop at staggered
 * positions.
 */
using UnityEngine;

public class MenuMainWakuFrame : ManagerMenuMonoBehaviour
{
	private	const	int	ITEM_MAIN_MENU = 5;		// メインメニューのメニュー数
	private	Vector3[]	MENU_MAIN_LAST_POSITION;		// メインメニューのセット位置
	public	GameObject	preMainWaku;
	private	GameObject[]	gMainWaku;
	private	int	selectMenu;

	void	Awake()		{
		MENU_MAIN_LAST_POSITION = new Vector3[]	{
			new Vector3(   0.4f, -1.2f, 0f ), 
			new Vector3(  0.55f, -2.15f, 0f ), 
			new Vector3(   0.7f, -3.1f, 0f ), 
			new Vector3(  0.85f, -4.05f, 0f ), 
			new Vector3(     1f, -5f, 0f ), 
		};
		gMainWaku = new GameObject[ ITEM_MAIN_MENU ];
		for( int i=0; i < ITEM_MAIN_MENU; i++ )	{
			gMainWaku[ i ] = Instantiate( preMainWaku ) as GameObject;
			gMainWaku[ i ].transform.parent = transform;
			// Panel i starts at x -3 with y stepping down by 0.95, so panel 2 starts at (-3,
			// -3.1).
			gMainWaku[ i ].transform.position = new Vector3( -3f, -1.2f - i*0.95f, 0f );
		}
	}
	// Use this for initialization
	void	Start()		{
		for( int i=0; i < ITEM_MAIN_MENU; i++ )	{
			gMainWaku[ i ].SendMessage( "setIndex", i );
		}
	}
	// Update is called once per frame
	void	Update()	{}

	void	LateUpdate()	{
		if( animation.IsPlaying( "menu_main_waku_in" ) )	{
			for( int i=0; i < ITEM_MAIN_MENU; i++ )	{
				// Panel 2 moves right from x -3, and from the first frame it reaches x 0.7 or more
				// it is held at (0.7, -3.1). The y values match the start positions, so only x
				// changes.
				if( gMainWaku[ i ].transform.position.x >= MENU_MAIN_LAST_POSITION[i].x ) {
					gMainWaku[ i ].transform.position = MENU_MAIN_LAST_POSITION[i];
				}
			}
		}
	}

	void	init()		{
		for( int i=0; i < ITEM_MAIN_MENU; i++ )	{
			gMainWaku[ i ].SendMessage( "init" );
			gMainWaku[ i ].transform.position = new Vector3( -3f, -1.2f - i*0.95f, 0f );
		}
	}

	void	setStartAfter( int s )		{
		selectMenu = s;
		gMainWaku[ selectMenu ].SendMessage( "setWakuSelect" );
	}

	void	changeSelect( int s )		{
		// selectMenu must already hold a valid index from setStartAfter. The old panel is reset
		// before the new one is selected, so passing the current index leaves that panel selected.
		gMainWaku[ selectMenu ].SendMessage( "setWakuNormal" );
		selectMenu = s;
		gMainWaku[ selectMenu ].SendMessage( "setWakuSelect" );
	}

	//------------------------------------------------------------------------

	void	startAnimeWakuIn()		{
		animation.Play( "menu_main_waku_in" );
	}

	void	startAnimeWakuOut()		{
		animation.Play( "menu_main_waku_out" );
	}

}
