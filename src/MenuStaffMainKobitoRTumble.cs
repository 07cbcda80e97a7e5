using UnityEngine;

/// <summary>
/// Parent that carries the single tumbling staff character through its own exit animation.
/// </summary>
public class MenuStaffMainKobitoRTumble : MonoBehaviour
{
	// Use this for initialization
	void	Start()		{}
	// Update is called once per frame
	void	Update()	{}

	void	startAnimeStaffKobitoOutTumble()		{
		animation.Play( "menu_staff_kobitomove_rt_out" );
	}
}
