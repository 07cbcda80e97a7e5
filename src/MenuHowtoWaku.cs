/*
 * One entry of the how-to frame list: it stores its index, shows a normal or selected frame image,
 * sets its title child to the image matching that index, and plays in and out animations named
 * after the index plus one.
 */
using UnityEngine;

public class MenuHowtoWaku : ImageMonoBehaviour {
	private readonly int WAKU_NORMAL	= 0;
	private readonly int WAKU_SELECT	= 1;

	private GameObject gTitle;
	private int index;
	public MenuHowtoWaku() {
	}
	
	void Awake () {
		base.Awake();
		gTitle			= transform.Find("HowtoTitle").gameObject;
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// index must be set before init and the animations, since both read it.
	/// </summary>
	void setIndex(int i) {
		index			= i;
	}

	void init() {
		setWakuNormal();
		// Title image number equals the frame index, so frame 2 shows title image 2.
		gTitle.SendMessage("setImage", index);
	}

	private void setWakuNormal() {
		setImage(WAKU_NORMAL);
	}

	private void setWakuSelect() {
		setImage(WAKU_SELECT);
	}

	void startAnimeHowtoWakuIn() {
		// Clip suffix is index + 1: index 0 plays menu_howto_waku_in1; any other index plays
		// nothing.
		switch (index) {
		case 0:
			animation.Play("menu_howto_waku_in1");
			break;
		case 1:
			animation.Play("menu_howto_waku_in2");
			break;
		case 2:
			animation.Play("menu_howto_waku_in3");
			break;
		case 3:
			animation.Play("menu_howto_waku_in4");
			break;
		case 4:
			animation.Play("menu_howto_waku_in5");
			break;
		case 5:
			animation.Play("menu_howto_waku_in6");
			break;
		case 6:
			animation.Play("menu_howto_waku_in7");
			break;
		}
	}

	/// <summary>
	/// Same index to clip mapping as startAnimeHowtoWakuIn, using the out clips.
	/// </summary>
	void startAnimeHowtoWakuOut() {
		switch (index) {
		case 0:
			animation.Play("menu_howto_waku_out1");
			break;
		case 1:
			animation.Play("menu_howto_waku_out2");
			break;
		case 2:
			animation.Play("menu_howto_waku_out3");
			break;
		case 3:
			animation.Play("menu_howto_waku_out4");
			break;
		case 4:
			animation.Play("menu_howto_waku_out5");
			break;
		case 5:
			animation.Play("menu_howto_waku_out6");
			break;
		case 6:
			animation.Play("menu_howto_waku_out7");
			break;
		}
	}
}
