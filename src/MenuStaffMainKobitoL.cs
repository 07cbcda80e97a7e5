/*
 * Creates the left column of five kobitos from a prefab and relays slide and loop calls between
 * them and MenuStaffMainKobito. In Start, each kobito receives this column so it can report the
 * end of its loop back here.
 */
using UnityEngine;

public class MenuStaffMainKobitoL : MonoBehaviour
{
	private	const	int	ITEM_HOWTO_KOBITO = 5;	// こびとの数

	private	float[]	KOBITO_Y;
	public	GameObject	preStaffKobito;
	private GameObject[]	gStaffKobito;
	private MenuStaffMainKobito mKobito;

	void	Awake()		{

		KOBITO_Y = new float[]	{ -1.4f, -2.35f, -3.3f, -4.25f, -5.2f };

		gStaffKobito = new GameObject[ ITEM_HOWTO_KOBITO ];
		for( int i=0; i < ITEM_HOWTO_KOBITO; i++ )	{
			gStaffKobito[ i ] = Instantiate( preStaffKobito ) as GameObject;
			gStaffKobito[ i ].transform.parent = transform;
			gStaffKobito[ i ].transform.position = new Vector3( -3.17f, KOBITO_Y[i], 0f );
		}
	}
	// Use this for initialization
	void	Start()		{
		for( int i=0; i < ITEM_HOWTO_KOBITO; i++ )	{
			gStaffKobito[ i ].SendMessage( "setMainKobitoL", this );
		}
	}
	// Update is called once per frame
	void	Update()	{}

	void	setMainKobito( MenuStaffMainKobito m )	{
		mKobito = m;
	}

	void	startAnimeStaffKobitoIn()		{
		animation.Play( "menu_staff_kobitomove_l_in" );

		for( int i=0; i < ITEM_HOWTO_KOBITO; i++ )	{
			gStaffKobito[ i ].SendMessage( "startAnimeStaffKobitoInL" );
		}
	}

	/// <summary>
	/// Starts the first loop once the column's in animation finishes. Later loops are chained
	/// through eventEndAnimeStaffKobitoLoop.
	/// </summary>
	void	eventEndAnimeMenuStaffIn()		{
		mKobito.startAnimeStaffKobitoLoop();
	}

	void	startAnimeStaffKobitoOut()		{
		animation.Play( "menu_staff_kobitomove_l_out" );

		for( int i=0; i < ITEM_HOWTO_KOBITO; i++ )	{
			gStaffKobito[ i ].SendMessage( "startAnimeStaffKobitoOutL" );
		}
	}

	// こびとの独自Loop
	void	startAnimeStaffKobitoLoop( int loop )		{
			// loop is 0 to 4, because MenuStaffMainKobito sends only values below 5 to this
			// column.
			gStaffKobito[ loop ].SendMessage( "startAnimeStaffKobitoLoop" );
	}

	public	void	eventEndAnimeStaffKobitoLoop()		{
		mKobito.startAnimeStaffKobitoLoop();
	}

	void	stopAnimeStaffKobitoLoop( int loop )		{
			gStaffKobito[ loop ].SendMessage( "stopAnimeStaffKobitoLoop" );
	}
}
