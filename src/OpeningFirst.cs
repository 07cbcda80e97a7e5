/*
 * First picture of the opening frame step. It starts hidden in Awake, plays opening_first when
 * OpeningManager sends the start message, and can be stopped on a skip.
 */
using UnityEngine;

public class OpeningFirst: MonoBehaviour
{
	private string ANIME_NAME;
	
	/*-----------------------------------------
		Awake
	--------------------------------------------*/
	private void Awake()
	{
		renderer.enabled = false;
		ANIME_NAME = "opening_first";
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

	void startAnimeOpeningFirst()
	{
		animation.Play(ANIME_NAME);
	}
	
	/*-------------------------------------------
			ストップ
	---------------------------------------------*/
	void stopAnimation()
	{
		// Stop() with no name halts every clip on this object, but only while opening_first is
		// playing.
		if (animation.IsPlaying(ANIME_NAME)) {
			animation.Stop();
		}
	}
}
