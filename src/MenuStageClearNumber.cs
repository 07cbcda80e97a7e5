using UnityEngine;

/// <summary>
/// Digit sprite, 0 to 9, set through its ImageMonoBehaviour base.
/// </summary>
public class MenuStageClearNumber : ImageMonoBehaviour
{	
	//------------------------------------------------------------------------
	// Use this for initialization
	void	Start()		{}
	// Update is called once per frame
	void	Update()	{}

}
