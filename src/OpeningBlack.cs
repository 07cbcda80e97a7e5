/*
 * Black overlay for the opening. It plays the fade-in and fade-out clips and, at the end of each,
 * calls OpeningManager.endFadeIn or endFadeOut, which moves the opening to its next scene. The
 * manager must have been set through setManager before either end event fires.
 */
using UnityEngine;

public class OpeningBlack: ManagerOpeningMonoBehaviour
{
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
			フェードイン
	---------------------------------------------*/
	void startAnimeFadeIn()
	{
		animation.Play("opening_fade_in");
	}
	
	/*-------------------------------------------
			フェードインが完了した
	---------------------------------------------*/
	void eventEndAnimeFadeIn()
	{
		// 見えないように設定
		renderer.enabled = false;

		// The renderer is hidden before telling the manager, and only startAnimeFadeOut shows it
		// again.
		manager.endFadeIn();
	}
	
	/*-------------------------------------------
			フェードアウト
	---------------------------------------------*/
	void startAnimeFadeOut()
	{
		// みえるように設定
		renderer.enabled = true;
		// The renderer is enabled before Play so the fade-out clip is visible from its first
		// frame.
		animation.Play("opening_fade_out");
	}
	
	/*-------------------------------------------
			フェードアウトが完了した
	---------------------------------------------*/
	void eventEndAnimeFadeOut()
	{
		manager.endFadeOut();
	}
}
