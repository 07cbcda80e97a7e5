/*
 * Shows a sweat mark whose animation depends on the remaining time passed in each turn, and can
 * pause and resume both animations from their saved times. setDirect places the mark according to
 * the facing it is given, and setImageData shifts the image index by two when the facing is left.
 */
using UnityEngine;

public class GameKobitoSweat : ImageMonoBehaviour
{
	private const int ANIME_ATTENTION = 0;
	private const int ANIME_DANGER = 1;
	private const int SWEAT_NONE = 0;
	
	private Vector3[] POSITION_KOBITO_SWEAT;
	private string[] ANIME_NAME;
	private bool[] bAnime;
	private float[] sTime;
	private int direct;		//小人の向き
	
	new void Awake ()
	{
		base.Awake();
		
		POSITION_KOBITO_SWEAT = new Vector3[]
		{
			new Vector3(-0.17f, 0f, 0f),
			new Vector3(0.27f, 0f, 0f),
			new Vector3(0.31f, 0f, 0f),
		};
		
		ANIME_NAME = new string[]
		{
			"game_kobito_sweat",
			"game_kobito_sweat_pinch"
		};
		
		bAnime = new bool[ANIME_NAME.Length];
		sTime = new float[ANIME_NAME.Length];
		for(int i=0; i<ANIME_NAME.Length; i++)
		{
			bAnime[i] = false;
			sTime[i] = 0f;
		}
		
		direct = 0;
	}
	
	void Start ()
	{
	}
	
	void Update ()
	{
	}
	
	private void init()
	{
		setImage(SWEAT_NONE);
	}
	
	private void turnSweat(int time)
	{
		// Danger is tested first, so it wins where both windows overlap. If TIME_DANGER were 3 and
		// TIME_ATTENTION 10, a time of 2 gives danger, 7 gives attention, and 0 or 12 clears the
		// mark.
		if(time<=GameConst.TIME_DANGER && time>0)
		{
			//残り数ターンの時
			CommonFunction.turnAnime(animation, ANIME_NAME[ANIME_DANGER]);
		}
		else if(time<=GameConst.TIME_ATTENTION && time>0)
		{
			//中注目時間
			CommonFunction.turnAnime(animation, ANIME_NAME[ANIME_ATTENTION]);
		}
		else
		{
			setImage(SWEAT_NONE);
		}
	}
	
	private void turnTrableSweat()
	{
		// This plays the attention animation whatever the remaining time is.
		CommonFunction.turnAnime(animation, ANIME_NAME[ANIME_ATTENTION]);
	}
	
	private void stop()
	{
		for(int i=0; i<ANIME_NAME.Length; i++)
		{
			if(animation.IsPlaying(ANIME_NAME[i]))
			{
				bAnime[i] = true;
				sTime[i] = animation[ANIME_NAME[i]].time;
				
				animation.Stop(ANIME_NAME[i]);
			}
		}
	}
	
	private void restart()
	{
		for(int i=0; i<ANIME_NAME.Length; i++)
		{
			if(bAnime[i])
			{
				bAnime[i] = false;
				
				animation[ANIME_NAME[i]].time = sTime[i];
				animation.Play(ANIME_NAME[i]);
			}
		}
	}
	
	private void setDirect(int d)
	{
		direct = d;
		// d indexes a three-entry table, so it must be 0 to 2.
		transform.localPosition = POSITION_KOBITO_SWEAT[d];
	}
	
	private void clearSweat()
	{
		setImage(SWEAT_NONE);
	}
	
	private void setImageData(int i)
	{
		if(direct == GameConst.KOBITO_DIRECT_L)
		{
			setImage(i+2);
		}
		else
		{
			setImage(i);
		}
	}
	
}
