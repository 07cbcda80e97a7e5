/*
 * Moving overlay for picture changes. startAnimeChangePicture shows the previous picture, resets
 * its x, and plays opening_move. When the clip ends it calls managerMessage, which hides this
 * renderer and moves on to the next message.
 */
using UnityEngine;

public class OpeningMove : ImageOpeningMonoBehaviour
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
		ANIME_NAME = "opening_move";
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
			絵を切り替える
	---------------------------------------------*/
	void startAnimeChangePicture(int p)
	{
		// Only x is reset, to 1.5 in world space; y and z stay as they are so the clip can start
		// from the same place each time.
		transform.position = new Vector3(1.5f, transform.position.y, transform.position.z);
		renderer.enabled = true;
		// 前の絵
		setImage(p);
		animation.Play(ANIME_NAME);
	}

	/*-------------------------------------------
			絵を切り替える：終了
	---------------------------------------------*/
	void eventEndAnimeChangePicture()
	{
		// This callback drives each picture step forward; without it the message sequence would
		// stall after a picture change.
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
