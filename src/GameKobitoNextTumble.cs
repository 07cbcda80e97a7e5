/*
 * Plays the tumble animation on this object each turn and lets stop pause it at its current time
 * so restart can resume from there; restart does nothing if the animation was not playing when
 * stop ran.
 */
using UnityEngine;

public class GameKobitoNextTumble : MonoBehaviour
{
	private string ANIME_NAME;
	private bool bAnime;
	private float sTime;
	
	void Awake ()
	{
		ANIME_NAME = "game_kobito_move_tumble";
		bAnime = false;
		sTime = 0f;
	}
	
	void Start ()
	{
	}
	
	void Update ()
	{
	}
	
	private void turn()
	{
		//アニメ再生
		CommonFunction.turnAnime(animation, ANIME_NAME);
	}
	
	private void stop()
	{
		if(animation.IsPlaying(ANIME_NAME))
		{
			bAnime = true;
			sTime = animation[ANIME_NAME].time;
			
			animation.Stop(ANIME_NAME);
		}
	}
	
	private void restart()
	{
		if(bAnime)
		{
			bAnime = false;
			
			animation[ANIME_NAME].time = sTime;
			animation.Play(ANIME_NAME);
		}
	}
}
