/*
 * Part animation of the opening frame step. It is hidden in Start, plays opening_part when
 * OpeningManager sends startAnimeOpeningPart, and stops that clip on a skip.
 */
using UnityEngine;

public class OpeningPart : MonoBehaviour
{
	private string ANIME_NAME;
	
	/*-----------------------------------------
		Awake
	--------------------------------------------*/
	private void Awake()
	{
		// Animation
		ANIME_NAME = "opening_part";
	}

	/*-----------------------------------------
		Start
	--------------------------------------------*/
	private void Start()
	{
		// 非表示
		renderer.enabled = false;
	}

	/*-----------------------------------------
		Update
	--------------------------------------------*/
	private void Update()
	{

	}

	void startAnimeOpeningPart()
	{
		// Shows nothing by itself; the renderer was hidden in Start and this only plays the clip.
		animation.Play(ANIME_NAME);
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
