using UnityEngine;

/// <summary>
/// Title menu image whose Start and Update are empty, so its behaviour comes from
/// ImageMenuMonoBehaviour.
/// </summary>
public class MenuTitle : ImageMenuMonoBehaviour
{
	/*-----------------------------------------
		Start
	--------------------------------------------*/
	private void Start()
	{
	}

	/*-----------------------------------------
		Update
	--------------------------------------------*/
	private void Update()
	{
	
	}
}
