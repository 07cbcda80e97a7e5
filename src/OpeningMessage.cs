/*
 * Message image for the opening. Each startAnimeMessage shows message image p and restarts
 * opening_message. Its end event calls managerMessage, which chooses the next message or picture
 * step.
 */
using UnityEngine;

public class OpeningMessage : ImageOpeningMonoBehaviour
{
	private string ANIME_NAME;

	/*-----------------------------------------
		Awake
	--------------------------------------------*/
	private void Awake()
	{
		// Image
		base.Awake();
		// Animation
		ANIME_NAME = "opening_message";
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
	
	void startAnimeMessage(int p)
	{
		setImage(p);
		// Stop before Play makes the clip restart from its start even when it is still running
		// from the last message.
		animation.Stop();
		animation.Play(ANIME_NAME);
	}

	void eventEndAnimeMessage()
	{
		manager.managerMessage();
	}
	
	/*-------------------------------------------
			ストップ
	---------------------------------------------*/
	void stopAnimation()
	{
		if (animation.IsPlaying(ANIME_NAME)) {
			animation.Stop(ANIME_NAME);
		}
	}
}
