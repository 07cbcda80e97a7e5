using UnityEngine;

/// <summary>
/// Passes the clear count to its StageClearNo child.
/// </summary>
public class MenuStageClear : MonoBehaviour
{
	private GameObject	gClearNo;

	void	Awake()		{
		gClearNo = transform.Find( "StageClearNo" ).gameObject;
	}
	// Use this for initialization
	void	Start()		{}
	// Update is called once per frame
	void	Update()	{}

	void	setData( int p )		{
		gClearNo.SendMessage( "setData", p );
	}
}
