/*
 * Third frame of the opening, the only one kept after the frame step. It plays opening_waku3 with
 * the others, then opening_waku3_scale at the final message step. It is hidden until its first
 * clip starts.
 */
using UnityEngine;

public class OpeningWaku3 : MonoBehaviour
{
	private const int ANIME_WAKU = 0;
	private const int ANIME_SCALE = 1;
	
	private string[] ANIME_NAME;

	/*-----------------------------------------
		Awake
	--------------------------------------------*/
	private void Awake()
	{
		renderer.enabled = false;
		// Animation
		ANIME_NAME = new string[] {
			"opening_waku3",
			"opening_waku3_scale"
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

	void startAnimeWaku3()
	{
		animation.Play(ANIME_NAME[ANIME_WAKU]);
		renderer.enabled = true;
	}

	/*-------------------------------------------
			横が伸びて端まで移動する
	---------------------------------------------*/
	void startAnimeWaku3Scale()
	{
		// Sent by managerMessage at step 16, together with the main picture's scale clip.
		animation.Play(ANIME_NAME[ANIME_SCALE]);
	}
	
	/*-------------------------------------------
			ストップ
	---------------------------------------------*/
	void stopAnimation()
	{
		// Both clips are checked because a skip may come during either the frame step or the
		// picture step.
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			if (animation.IsPlaying(ANIME_NAME[i])) {
				animation.Stop(ANIME_NAME[i]);
			}
		}
	}
}
