/*
 * Drives one main-menu panel, whose own frame image and three child images (title, lettering,
 * bowl) switch together between a normal and a selected look. setIndex must come before init,
 * because the index chooses the title and lettering images.
 */
using UnityEngine;

public class MenuMainWaku : ImageMonoBehaviour
{
	private	int	WAKU_NORMAL			= 0;	// WAKUの通常
	private	int	WAKU_SELECT			= 1;	//      選択されたもの
	private	GameObject	gTitle;
	private	GameObject	gEiji;
	private	GameObject	gBowl;
	private	int	index;

	void	Awake()		{
		base.Awake();
		gTitle = transform.Find( "MainTitle" ).gameObject;
		gEiji = transform.Find( "MainEiji" ).gameObject;
		gBowl = transform.Find( "MainBowl" ).gameObject;
	}
	// Use this for initialization
	void	Start()		{}
	// Update is called once per frame
	void	Update()	{}

	void	setIndex( int i )		{
		index = i;
	}

	void	init()		{
		setWakuNormal();
		gTitle.SendMessage( "setImage", index );	// メニューパネルタイトル
	}

	void	setWakuNormal()		{
		setImage( WAKU_NORMAL );	// WAKUのみ変更
		gEiji.SendMessage( "setImage", index );		// 英字のみ変更
		gBowl.SendMessage( "setImage", WAKU_NORMAL );	// ケースのみ変更
	}

	void	setWakuSelect()		{
		setImage( WAKU_SELECT );	// WAKUのみ変更
		// The selected lettering image is index plus 5, so panel 2 switches from image 2 to image
		// 7.
		gEiji.SendMessage( "setImage", (index+5) );	// 英字のみ変更
		gBowl.SendMessage( "setImage", WAKU_SELECT );	// ケースのみ変更
	}

}
