/*
 * Second frame animation of the opening. It is hidden in Awake and shown when its clip starts; it
 * has no end callback, since waku_1 reports the end of the frame step.
 */
using UnityEngine;

public class OpeningWaku2: MonoBehaviour
{
	private string ANIME_NAME;

	/*-----------------------------------------
		Awake
	--------------------------------------------*/
	private void Awake()
	{
		renderer.enabled = false;
		// Animation
		ANIME_NAME = "opening_waku2";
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

	void startAnimeWaku2()
	{
		animation.Play(ANIME_NAME);
		// The renderer is enabled after Play, in the same frame, so the clip's first frame is what
		// appears.
		renderer.enabled = true;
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
