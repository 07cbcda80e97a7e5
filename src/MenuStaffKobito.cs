/*
 * Controls one kobito sprite on the staff screen. It plays the sprite's in, out, loop and tumble
 * animations and reports the end of a loop to the column object that owns it. The owning column's
 * Start sets exactly one of mKobitoL or mKobitoR. setImageData swaps the image and shifts the
 * sprite while it shows the tumble image, then undoes the shift when the image changes away.
 */
using UnityEngine;

public class MenuStaffKobito : ImageMonoBehaviour
{
	private	const	int	KOBITO_RIGHT = 5;		// 右にいるこびと
	private	const	int	KOBITO_NORMAL = 0;		// ノーマル
	private	const	int	KOBITO_IMAGE_TUMBLE = 5;	// Tumbleへ移動するこびと
	private	Vector3	MENU_STAFF_END_TUMBLE;		// Tumbleへ移動したこびとのズレ幅
	private	MenuStaffMainKobitoR	mKobitoR;
	private	MenuStaffMainKobitoL	mKobitoL;
	private	int	imgIndex;


	void	Awake()		{
		base.Awake();	// ImageMonoBehaviour
		MENU_STAFF_END_TUMBLE = Vector3.zero;
	}
	// Use this for initialization
	void	Start()		{}
	// Update is called once per frame
	void	Update()	{}

	void	setMainKobitoR( MenuStaffMainKobitoR m )		{
		mKobitoR = m;
	}
	void	setMainKobitoL( MenuStaffMainKobitoL m )		{
		mKobitoL = m;
	}

	//------------------------------------------------------------------------

	void	startAnimeStaffKobitoInL()		{
		animation.Play( "menu_staff_kobito_l_in" );
	}

	void	startAnimeStaffKobitoInR()		{
		animation.Play( "menu_staff_kobito_r_in" );
	}

	void	startAnimeStaffKobitoOutL()		{
		stopAnimeStaffKobitoLoop();
		animation.Play( "menu_staff_kobito_l_out" );
	}

	void	startAnimeStaffKobitoOutR()		{
		stopAnimeStaffKobitoLoop();
		animation.Play( "menu_staff_kobito_r_out" );
	}

	void	startAnimeStaffKobitoOutTumble()		{
		animation.Play( "menu_staff_kobito_rt_out" );
	}

	void	startAnimeStaffKobitoLoop()		{
		animation.Play( "menu_staff_kobito_loop" );
	}

	void	eventEndAnimeStaffKobitoLoop()		{
		stopAnimeStaffKobitoLoop();
		setImage( KOBITO_NORMAL );

		// A right-column kobito never receives setMainKobitoL, so a null mKobitoL means the right
		// column owns it. Either owner then asks MenuStaffMainKobito to pick the next loop.
		if( mKobitoL == null ) {
			mKobitoR.eventEndAnimeStaffKobitoLoop();
		}
		else	{
			mKobitoL.eventEndAnimeStaffKobitoLoop();
		}
	}

	void	stopAnimeStaffKobitoLoop()		{
		animation.Stop( "menu_staff_kobito_loop" );
	}

	void	setImageData( int i )		{
		setImage( i );

		// 移動したこびとの座標セット
		if( imgIndex == KOBITO_IMAGE_TUMBLE && imgIndex != i ) {
			MENU_STAFF_END_TUMBLE.x = transform.position.x - 0.06f;
			MENU_STAFF_END_TUMBLE.y = transform.position.y + 0.15f;
			transform.position = MENU_STAFF_END_TUMBLE;
		}
		imgIndex = i;
		// Entering the tumble image shifts the sprite by +0.06 in x and -0.15 in y. z is set to 0
		// because the vector's z is never changed.
		if( imgIndex == KOBITO_IMAGE_TUMBLE ) {
			MENU_STAFF_END_TUMBLE.x = transform.position.x + 0.06f;
			MENU_STAFF_END_TUMBLE.y = transform.position.y - 0.15f;
			transform.position = MENU_STAFF_END_TUMBLE;
		}
	}
}
