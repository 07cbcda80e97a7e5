/*
 * Groups the left and right staff-data columns and passes each in and out animation call on to
 * both of them.
 */
using UnityEngine;

public class MenuStaffMainData : MonoBehaviour
{
	private GameObject	gStaffDataL;
	private GameObject	gStaffDataR;

	/// <summary>
	/// Both children are looked up by name once, so they must already exist under this object when
	/// Awake runs.
	/// </summary>
	void	Awake()		{
		gStaffDataL = transform.Find( "StaffMainDataL" ).gameObject;
		gStaffDataR = transform.Find( "StaffMainDataR" ).gameObject;
	}
	// Use this for initialization
	void	Start()		{}
	// Update is called once per frame
	void	Update()	{}
	//------------------------------------------------------------------------

	void	startAnimeStaffDataIn()		{
		gStaffDataL.SendMessage( "startAnimeStaffDataIn" );
		gStaffDataR.SendMessage( "startAnimeStaffDataIn" );
	}

	void	startAnimeStaffDataOut()		{
		gStaffDataL.SendMessage( "startAnimeStaffDataOut" );
		gStaffDataR.SendMessage( "startAnimeStaffDataOut" );
	}
}
