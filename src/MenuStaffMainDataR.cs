/*
 * Creates the right column of five staff entries from a prefab, stacks them at fixed heights at x
 * 8.4, and plays the right column's slide animations.
 */
using UnityEngine;

public class MenuStaffMainDataR : MonoBehaviour
{
	private	const	int	ITEM_HOWTO_STAFF = 5;	// スタッフの数

	private	float[]	STAFF_Y;
	public	GameObject	preStaffData;
	private GameObject[]	gStaffData;

	void	Awake()		{

		// Only the first height differs from the left column's (-1.35 instead of -0.95).
		STAFF_Y = new float[]	{ -1.35f, -2.3f, -3.25f, -4.2f, -5.15f };

		gStaffData = new GameObject[ ITEM_HOWTO_STAFF ];
		for( int i=0; i < ITEM_HOWTO_STAFF; i++ )	{
			gStaffData[ i ] = Instantiate( preStaffData ) as GameObject;
			gStaffData[ i ].transform.parent = transform;
			gStaffData[ i ].transform.position = new Vector3( 8.4f, STAFF_Y[i], 0f );
		}
	}
	// Use this for initialization
	void	Start()		{
		for( int i=0; i < ITEM_HOWTO_STAFF; i++ )	{
			// Adding ITEM_HOWTO_STAFF gives this column images 5 to 9, after the left column's 0
			// to 4.
			gStaffData[ i ].SendMessage( "setImage", (i+ITEM_HOWTO_STAFF) );
		}
	}
	// Update is called once per frame
	void	Update()	{}
	//------------------------------------------------------------------------

	void	startAnimeStaffDataIn()		{
		animation.Play( "menu_staff_data_r_in" );
	}

	void	startAnimeStaffDataOut()		{
		animation.Play( "menu_staff_data_r_out" );
	}

}
