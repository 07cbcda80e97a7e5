using UnityEngine;

/// <summary>
/// Draws a clear count of up to two digits, lowest digit first, each one 0.3 further left.
/// </summary>
public class MenuStageClearNo : MonoBehaviour
{
	private	const	int	ITEM_CLEAR_NUMBER = 2;	// 数字の数

	private	Vector3[]	POSITION_CLEAR_NUMBER;
	public	GameObject	preClearNumber;
	private GameObject[]	gClearNumber;
	private	int	wSuji, wKeta;

	void	Awake()		{
		POSITION_CLEAR_NUMBER = new Vector3[]	{
			new Vector3(   0f, 0f, 0f ),
			new Vector3(   -0.3f, 0f, 0f )
		};

		gClearNumber = new GameObject[ ITEM_CLEAR_NUMBER ];
		for( int i=0; i < ITEM_CLEAR_NUMBER; i++ )	{
			gClearNumber[ i ] = Instantiate( preClearNumber ) as GameObject;
			gClearNumber[ i ].transform.parent = transform;
			gClearNumber[ i ].transform.localPosition = POSITION_CLEAR_NUMBER[i];
		}
	}
	// Use this for initialization
	void	Start()		{}
	// Update is called once per frame
	void	Update()	{}
	//------------------------------------------------------------------------

	void	setData( int p )		{
		// Digits are peeled from the right; e.g. 47 shows 7 at x 0 and 4 at x -0.3. Zero hides
		// every digit.
		wSuji = p;
		wKeta = 0;
		for( int i=0; i < ITEM_CLEAR_NUMBER; i++ )	{
			// Digits past the value's length are hidden; a count of 100 or more shows only its last
			// two digits.
			if( wSuji == 0 )	{
				gClearNumber[ i ].renderer.enabled = false;
				continue;
			}
			wKeta = wSuji % 10;
			wSuji = wSuji / 10;
			gClearNumber[ i ].SendMessage( "setImage", wKeta );
			gClearNumber[ i ].renderer.enabled = true;
		}
	}
}
