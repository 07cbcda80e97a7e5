/*
 * Main opening picture. startAnimeNoMessage plays the clip that opens the message sequence, and
 * its end calls managerMessage for the first time. At the final step the scale clip plays, and its
 * end calls endMessage, which starts the fade out. Both clip names sit in ANIME_NAME, indexed by
 * the two constants.
 */
using UnityEngine;

public class OpeningMain : ImageOpeningMonoBehaviour
{
	private const int ANIME_NOMESSAGE = 0;
	private const int ANIME_SCALE = 1;

	private string[] ANIME_NAME;
	
	/*-----------------------------------------
		Awake
	--------------------------------------------*/
	private void Awake()
	{
		// Image
		base.Awake();
		// Animetion
		ANIME_NAME = new string[] {
			"opening_nomessage",
			"opening_picture_scale"
		};
	}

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

	/*-------------------------------------------
			メッセージなしのように見せるため絵を拡大する
	---------------------------------------------*/
	void startAnimeNoMessage()
	{
		// Anything already playing on this object is stopped first so the no-message clip starts
		// cleanly.
		animation.Stop();
		animation.Play(ANIME_NAME[ANIME_NOMESSAGE]);
	}
	
	void eventEndAnimeNoMessage()
	{
		manager.managerMessage();
	}
	
	/*-------------------------------------------
			全体的に絵を拡大する
	---------------------------------------------*/
	void startAnimePictureScale()
	{
		animation.Play(ANIME_NAME[ANIME_SCALE]);
	}

	void eventEndAnimePictureScale()
	{
		manager.endMessage();
	}
	
	/*-------------------------------------------
			ストップ
	---------------------------------------------*/
	void stopAnimation()
	{
		// Only the two clips this object owns are stopped, one by one, and only if they are
		// playing.
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			if (animation.IsPlaying(ANIME_NAME[i])) {
				animation.Stop(ANIME_NAME[i]);
			}
		}
	}
}
