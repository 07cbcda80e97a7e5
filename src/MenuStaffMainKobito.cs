/*
 * Coordinates the staff screen's kobitos across two columns of five plus a tumble object. After
 * the left column slides in, it keeps picking one random kobito out of ten to play a loop
 * animation. When that loop ends, the kobito's column calls back here to pick the next one. On
 * exit, it stops the current loop and sends one random right-column kobito tumbling.
 */
using UnityEngine;

public class MenuStaffMainKobito : MonoBehaviour
{
	private	const	int	ITEM_HOWTO_STAFF = 5;	// スタッフの数
	private	const	int	ITEM_HOWTO_KOBITO = 10;	// こびとの数
	private	const	int	ITEM_HOWTO_KOBITO_L = 5;	// こびとのLの数

	private	GameObject	gStaffKobitoL;
	private	GameObject	gStaffKobitoR;
	private	GameObject	gStaffKobitoRTumble;
	/// <summary>
	/// Index 0 to 9 of the kobito now looping. Values 0 to 4 are left-column entries, and 5 to 9
	/// are right-column entries 0 to 4.
	/// </summary>
	private	int	iLoop;


	void	Awake()		{
		gStaffKobitoL = transform.Find( "StaffMainKobitoL" ).gameObject;
		gStaffKobitoR = transform.Find( "StaffMainKobitoR" ).gameObject;
		gStaffKobitoRTumble = transform.Find( "StaffMainKobitoRTumble" ).gameObject;
		iLoop = 0;
	}
	// Use this for initialization
	void	Start()		{
		// kobitoのmain
		gStaffKobitoL.SendMessage( "setMainKobito", this );
		gStaffKobitoR.SendMessage( "setMainKobito", this );
	}
	// Update is called once per frame
	void	Update()	{}

	void	init()		{
		gStaffKobitoR.SendMessage( "init" );	// 右こびとの位置を直す
	}

	void	startAnimeStaffKobitoIn()		{
		gStaffKobitoL.SendMessage( "startAnimeStaffKobitoIn" );
		gStaffKobitoR.SendMessage( "startAnimeStaffKobitoIn" );
	}

	void	startAnimeStaffKobitoOut()		{
		// Random.Range with int arguments excludes the upper bound, so i is 0 to 4.
		int	i = Random.Range( 0, ITEM_HOWTO_STAFF );		// 1つ飛び出すこびと

		stopAnimeStaffKobitoLoop();

		gStaffKobitoL.SendMessage( "startAnimeStaffKobitoOut" );
		gStaffKobitoR.SendMessage( "startAnimeStaffKobitoOut", i );
		gStaffKobitoRTumble.SendMessage( "startAnimeStaffKobitoOutTumble", i );
	}

	// こびとの独自Loop
	public	void	startAnimeStaffKobitoLoop()		{
		// Stops the previous kobito first, so only one loop plays at a time.
		stopAnimeStaffKobitoLoop( );
		iLoop = Random.Range( 0, ITEM_HOWTO_KOBITO );
		if( iLoop < ITEM_HOWTO_STAFF )	{
			gStaffKobitoL.SendMessage( "startAnimeStaffKobitoLoop", iLoop );
		}
		else	{
			// For example, iLoop 7 becomes right-column kobito 2.
			gStaffKobitoR.SendMessage( "startAnimeStaffKobitoLoop", (iLoop-ITEM_HOWTO_STAFF) );
		}
	}

	void	stopAnimeStaffKobitoLoop()		{
		if( iLoop < ITEM_HOWTO_STAFF )	{
			gStaffKobitoL.SendMessage( "stopAnimeStaffKobitoLoop", iLoop );
		}
		else	{
			gStaffKobitoR.SendMessage( "stopAnimeStaffKobitoLoop", (iLoop-ITEM_HOWTO_STAFF) );
		}
	}
}
