/*
 * First frame animation of the opening. It is the only frame piece given the manager, so the end
 * event of opening_waku1 alone moves OpeningManager from the frame step to the picture and message
 * step.
 */
using UnityEngine;

public class OpeningWaku1: ManagerOpeningMonoBehaviour
{
	private string ANIME_NAME;
	
	/*-----------------------------------------
		Awake
	--------------------------------------------*/
	private void Awake()
	{
		ANIME_NAME = "opening_waku1";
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
	
	void startAnimeWaku1()
	{
		animation.Play(ANIME_NAME);
	}
	
	void eventEndAnimeWaku1()
	{
		// endWaku starts SCENE_MESSAGE_START, which destroys this object along with waku_2 and the
		// first pictures.
		manager.endWaku();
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
