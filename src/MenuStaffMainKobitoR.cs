/*
 * Creates the right column of five kobitos and relays slide and loop calls between them and
 * MenuStaffMainKobito, like the left column does. On exit, the chosen kobito is moved under the
 * tumble object, so it follows that object's animation while the others play the normal right-side
 * exit. init puts every kobito back in this column at its start position, undoing that move.
 */
using UnityEngine;

public class MenuStaffMainKobitoR : MonoBehaviour
{
	private	const	int	ITEM_HOWTO_KOBITO = 5;	// こびとの数
	private	Vector3[]	MENU_STAFF_KOBITO_INIT;	// 通常のこびと座標
	/// <summary>
	/// Tumble start positions keep the normal heights but use x 0, and they are applied while the
	/// tumble object sits at the origin.
	/// </summary>
	private	Vector3[]	MENU_STAFF_KOBITO_TUMBLE;	// 転がるこびと座標

	public	GameObject	preStaffKobito;
	private GameObject[]		gStaffKobito;
	private	GameObject	gStaffKobitoTumble;
	private MenuStaffMainKobito mKobito;

	void	Awake()		{

		MENU_STAFF_KOBITO_INIT = new Vector3[]	{
			new Vector3( 8.03f, -1.4f, 0f ), 
			new Vector3( 8.03f, -2.35f, 0f ),
			new Vector3( 8.03f, -3.3f, 0f ),
			new Vector3( 8.03f, -4.25f, 0f ),
			new Vector3( 8.03f, -5.2f, 0f )
		};
		MENU_STAFF_KOBITO_TUMBLE = new Vector3[]	{
			new Vector3( 0f, -1.4f, 0f ), 
			new Vector3( 0f, -2.35f, 0f ),
			new Vector3( 0f, -3.3f, 0f ),
			new Vector3( 0f, -4.25f, 0f ),
			new Vector3( 0f, -5.2f, 0f )
		};

		gStaffKobito = new GameObject[ ITEM_HOWTO_KOBITO ];
		for( int i=0; i < ITEM_HOWTO_KOBITO; i++ )	{
			gStaffKobito[ i ] = Instantiate( preStaffKobito ) as GameObject;
			gStaffKobito[ i ].transform.parent = transform;
			gStaffKobito[ i ].transform.position = MENU_STAFF_KOBITO_INIT[i];
		}
		
		// GameObject.Find searches the whole scene and returns only an active object, so the
		// tumble object must be active when Awake runs.
		gStaffKobitoTumble = GameObject.Find( "StaffMainKobitoRTumble" );
	}
	// Use this for initialization
	void	Start()		{
		for( int i=0; i < ITEM_HOWTO_KOBITO; i++ )	{
			gStaffKobito[ i ].SendMessage( "setMainKobitoR", this );
		}
	}
	// Update is called once per frame
	void	Update()	{}

	void	setMainKobito( MenuStaffMainKobito m )	{
		mKobito = m;
	}

	/// <summary>
	/// Reached from MenuStaff.init through MenuStaffMainKobito.init. The parent is reset because
	/// the last exit moved one kobito under the tumble object.
	/// </summary>
	void	init()		{
		for( int i=0; i < ITEM_HOWTO_KOBITO; i++ )	{
			gStaffKobito[ i ].transform.parent = transform;
			gStaffKobito[ i ].transform.position = MENU_STAFF_KOBITO_INIT[i];
		}
	}

	void	startAnimeStaffKobitoIn()		{
		animation.Play( "menu_staff_kobitomove_r_in" );

		for( int i=0; i < ITEM_HOWTO_KOBITO; i++ )	{
			gStaffKobito[ i ].SendMessage( "startAnimeStaffKobitoInR" );
		}
	}

	void	startAnimeStaffKobitoOut( int index )		{
		animation.Play( "menu_staff_kobitomove_r_out" );

		for( int i=0; i < ITEM_HOWTO_KOBITO; i++ )	{
			if( i != index ) {
				gStaffKobito[ i ].SendMessage( "startAnimeStaffKobitoOutR" );
			}
		}

		// The tumble object is reset to the origin before the kobito is attached and placed. For
		// example, index 2 starts at (0, -3.3, 0) and then moves with that object's animation.
		gStaffKobitoTumble.transform.position = Vector3.zero;
		gStaffKobito[ index ].transform.parent = gStaffKobitoTumble.transform;
		gStaffKobito[ index ].transform.position = MENU_STAFF_KOBITO_TUMBLE[ index ];
		gStaffKobito[ index ].SendMessage( "startAnimeStaffKobitoOutTumble" );
	}

	// こびとの独自Loop
	void	startAnimeStaffKobitoLoop( int loop )		{
			gStaffKobito[ loop ].SendMessage( "startAnimeStaffKobitoLoop" );
	}

	public	void	eventEndAnimeStaffKobitoLoop()		{
		mKobito.startAnimeStaffKobitoLoop();
	}

	void	stopAnimeStaffKobitoLoop( int loop )		{
			gStaffKobito[ loop ].SendMessage( "stopAnimeStaffKobitoLoop" );
	}
}
