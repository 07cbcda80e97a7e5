/*
 * Creates seven frame objects stacked down the list and relays messages to them: per-frame
 * highlight changes by index, and init and animations to all.
 */
using UnityEngine;

public class MenuHowtoMenuWaku : MonoBehaviour {
	//---定数
	private const int ITEM_HOWTO_MENU	= 7;
	//---Menu
	public GameObject preHowtoWaku;		//---説明枠のプレハブ
	private GameObject[] gHowtoWaku;		//---説明枠

	public MenuHowtoMenuWaku() {
	}
	
	void Awake () {
		//---説明枠の初期化
		gHowtoWaku			= new GameObject[ITEM_HOWTO_MENU];
		for (int i = 0; i < ITEM_HOWTO_MENU; i++) {
			gHowtoWaku[i]			= Instantiate(preHowtoWaku) as GameObject;
			gHowtoWaku[i].transform.parent		= transform;
			// Frames sit 0.7 apart; frame 6 ends at y -1.08 - 4.2 = -5.28.
			gHowtoWaku[i].transform.position	= new Vector3(-2.64f, -1.08f - i * 0.7f, 0f);
		}
	}
	
	void Start () {
		for (int i = 0; i < ITEM_HOWTO_MENU; i++) {
			// Sent in Start, after Awake has built every frame, so each frame knows its index
			// before init uses it.
			gHowtoWaku[i].SendMessage("setIndex", i);
		}
	}
	
	void Update () {
	}

	void init() {
		for (int i = 0; i < ITEM_HOWTO_MENU; i++) {
			gHowtoWaku[i].SendMessage("init");
		}
	}
	
	void setWakuNormal(int i) {
		gHowtoWaku[i].SendMessage("setWakuNormal");
	}

	void setWakuSelect(int i) {
		gHowtoWaku[i].SendMessage("setWakuSelect");
	}

	void startAnimeWakuIn() {
		for (int i = 0; i < ITEM_HOWTO_MENU; i++) {
			gHowtoWaku[i].SendMessage("startAnimeHowtoWakuIn");
		}
	}

	void startAnimeWakuOut() {
		for (int i = 0; i < ITEM_HOWTO_MENU; i++) {
			gHowtoWaku[i].SendMessage("startAnimeHowtoWakuOut");
		}
	}
}
