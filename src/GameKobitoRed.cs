/*
 * Shows the red character's images and animations and owns a sweat mark created as its child. Turn
 * animations come from an indexed name table: 0 is start, 1 to 5 follow the filled middle count,
 * and 6 is sleep. setImageData applies the stage-based image shift and moves the character between
 * its starting and sleep positions, showing or hiding the sweat mark to match.
 */
using UnityEngine;

public class GameKobitoRed : ImageMonoBehaviour
{
	private const int ANIME_START = 0;
	private const int ANIME_SLEEP = 6;
	private const int KOBITO_NORMAL = 2;		//通常表示
	private const int KOBITO_CRY = 6;			//泣き顔
	private const int KOBITO_GRAD = 7;			//表彰
	private const int KOBITO_SLEEP_START = 8;	//仮眠の開始画像番号
	private const int KOBITO_SLEEP_END = 11;	//仮眠の終わり画像番号
	private Vector3 POSITION_SLEEP;
	private Vector3 POSITION_INIT;
	public GameObject preKobitoSweat;
	private GameObject gKobitoSweat;
	private string[] ANIME_KOBITO;
	private bool[] bAnime;
	private float[] sTime;
	private int stage;
	private int iRand;
	
	new void Awake ()
	{
		base.Awake();
		
		gKobitoSweat = Instantiate(preKobitoSweat) as GameObject;
		gKobitoSweat.transform.parent = transform;
		gKobitoSweat.transform.localPosition = Vector3.zero;
		
		// Both positions are offsets added to the starting local position; a start of (1, 2, 0)
		// gives an initial position of (1, 2, 0) and a sleep position of (1.03, 2, 0).
		POSITION_SLEEP = new Vector3(0.03f, 0f, 0f);
		POSITION_INIT = Vector3.zero;
		POSITION_SLEEP.x += transform.localPosition.x;
		POSITION_SLEEP.y += transform.localPosition.y;
		POSITION_SLEEP.z += transform.localPosition.z;
		POSITION_INIT.x += transform.localPosition.x;
		POSITION_INIT.y += transform.localPosition.y;
		POSITION_INIT.z += transform.localPosition.z;
		
		ANIME_KOBITO = new string[]
		{
			"game_kobito_middle_start",
			"game_kobito_middle_turn1",
			"game_kobito_middle_turn2",
			"game_kobito_middle_turn3",
			"game_kobito_middle_turn4",
			"game_kobito_middle_turn5",
			"game_kobito_middle_sleep",
		};
		bAnime = new bool[ANIME_KOBITO.Length];
		sTime = new float[ANIME_KOBITO.Length];
		for(int i=0; i<ANIME_KOBITO.Length; i++)
		{
			bAnime[i] = false;
			sTime[i] = 0f;
		}
	}
	
	void Start ()
	{
	}
	
	void Update ()
	{
	}
	
	private void init(int s)
	{
		stage = s;
		gKobitoSweat.SendMessage("init");
		// The sweat mark takes the position set for the front facing.
		gKobitoSweat.SendMessage("setDirect", GameConst.KOBITO_DIRECT_F);
	}
	
	private void start()
	{
		animation.Play(ANIME_KOBITO[ANIME_START]);
	}
	
	/// <summary>
	/// count indexes the name table directly, so 1 to 5 pick turn1 to turn5, 6 would pick sleep,
	/// and any value above 6 is out of range.
	/// </summary>
	private void turnMiddleToNext(int count)
	{
		//ターンアニメ再生
		CommonFunction.turnAnime(animation, ANIME_KOBITO[count]);
	}
	
	private void turnStay()
	{
		// Random.Range with integers excludes the upper bound and gives 0 to 99, so the constant
		// acts as a percent chance of sleeping.
		iRand = Random.Range(0, 100);
		if(iRand < GameConst.PERCENT_KOBITO_MIDDLE_SLEEP)
		{
			//ターンアニメ再生
			CommonFunction.turnAnime(animation, ANIME_KOBITO[ANIME_SLEEP]);
		}
		else
		{
			//通常画像
			setImageData(KOBITO_NORMAL);
		}
	}
	
	private void turnSweat(int time)
	{
		gKobitoSweat.SendMessage("turnSweat", time);
	}
	
	private void turnTrable()
	{
		//通常画像
		setImageData(KOBITO_NORMAL);
		gKobitoSweat.SendMessage("turnTrableSweat");
	}
	
	private void stop()
	{
		// The loop starts at 1, so the start animation is never paused or resumed.
		for(int i=1; i<ANIME_KOBITO.Length; i++)
		{
			if(animation.IsPlaying(ANIME_KOBITO[i]))
			{
				bAnime[i] = true;
				sTime[i] = animation[ANIME_KOBITO[i]].time;
				
				animation.Stop(ANIME_KOBITO[i]);
			}
		}
		
		gKobitoSweat.SendMessage("stop");
	}
	
	private void restart()
	{
		for(int i=1; i<ANIME_KOBITO.Length; i++)
		{
			if(bAnime[i])
			{
				bAnime[i] = false;
				
				animation[ANIME_KOBITO[i]].time = sTime[i];
				animation.Play(ANIME_KOBITO[i]);
			}
		}
		
		gKobitoSweat.SendMessage("restart");
	}
	
	private void over()
	{
		//通常画像
		setImageData(KOBITO_NORMAL);
		
		// This must come after setImageData, which switches the sweat mark back on for the normal
		// image.
		gKobitoSweat.renderer.enabled = false;
	}
	
	private void end(int e)
	{
		// Results 1 and 2 show the award image and 3 the crying one; any other value keeps the
		// current image, but the sweat mark is hidden in every case.
		switch(e)
		{
		case 1:
		case 2:
			setImageData(KOBITO_GRAD);
			break;
		case 3:
			setImageData(KOBITO_CRY);
			break;
		}
		
		gKobitoSweat.renderer.enabled = false;
	}
	
	private void setImageData(int i)
	{
		// On stage 5 or later the sleep images 8 to 11 map to 12 to 15; for example, image 9 shows
		// image 13.
		if(stage>=5 && i>=KOBITO_SLEEP_START && i<=KOBITO_SLEEP_END)
		{
			setImage(i+4);
		}
		else
		{
			setImage(i);
		}
		
		if(i>=KOBITO_SLEEP_START && i<=KOBITO_SLEEP_END)
		{
			transform.localPosition = POSITION_SLEEP;
			gKobitoSweat.renderer.enabled = false;
		}
		else if(i==KOBITO_GRAD || i==KOBITO_CRY)
		{
			transform.localPosition = POSITION_INIT;
		}
		else
		{
			transform.localPosition = POSITION_INIT;
			if(!gKobitoSweat.renderer.enabled)
			{
				gKobitoSweat.renderer.enabled = true;
			}
		}
	}
	
}
