/*
 * Adds nothing to ImageMonoBehaviour; its Start and Update are empty.
 */
using UnityEngine;

public class MenuStaffData : ImageMonoBehaviour
{
	void	Start()		{}
	void	Update()	{}
}
