/*
 * Builds a row of blue characters from a prefab at fixed offsets under this object and relays each
 * game phase to them by message name. init stores a per-slot flag array that turn reads to show or
 * hide each character, while stop and restart pause and resume this object's own turn animation
 * from the time it had reached.
 */
using UnityEngine;

public class GameKobitoLost : MonoBehaviour
{
	private Vector3[] POSITION_KOBITO_LOST;
	public GameObject preKobitoBlue;
	private GameObject[] gKobitoBlue;
	private int[] lost;
	private string ANIME_NAME;
	private bool bAnime;
	private float sTime;
	
	void Awake () 
	{
		// Holds five offsets, so GameConst.FOOD_LOST must not exceed five or the loop below
		// indexes past the end.
		POSITION_KOBITO_LOST = new Vector3[]
		{
			new Vector3(0f,0f,0f),
			new Vector3(0.52f,0f,0f),
			new Vector3(1.04f,0f,0f),
			new Vector3(1.56f,0f,0f),
			new Vector3(2.08f,0f,0f),
		};
		
		gKobitoBlue = new GameObject[GameConst.FOOD_LOST];
		for(int i=0; i<GameConst.FOOD_LOST; i++)
		{
			gKobitoBlue[i] = Instantiate(preKobitoBlue) as GameObject;
			gKobitoBlue[i].transform.parent = transform;
			gKobitoBlue[i].transform.localPosition = POSITION_KOBITO_LOST[i];
		}
		
		ANIME_NAME = "game_kobito_move_lost_turn";
		bAnime = false;
		sTime = 0f;
	}
	
	void Start ()
	{
	}
	
	void Update ()
	{
	}
	
	private void init(int[] t)
	{
		// The array is kept by reference and must have at least GameConst.FOOD_LOST entries,
		// because turn reads it later.
		lost = t;
		
		for(int i=0; i<GameConst.FOOD_LOST; i++)
		{
			gKobitoBlue[i].SendMessage("init");
		}
	}
	
	private void turn(int time)
	{
		//アニメ再生
		CommonFunction.turnAnime(animation, ANIME_NAME);
		
		for(int i=0; i<GameConst.FOOD_LOST; i++)
		{
			// A zero flag hides the character; any other value shows it, plays its turn and sets
			// its sweat state.
			if(lost[i]==0)
			{
				//非表示
				gKobitoBlue[i].SendMessage("setEnabled", false);
			}
			else
			{
				//表示
				gKobitoBlue[i].renderer.enabled = true;
				
				//ターン
				gKobitoBlue[i].SendMessage("turn");
				
				//ターン描画
				gKobitoBlue[i].SendMessage("turnSweat", time);
			}
		}
	}
	
	private void stop()
	{
		if(animation.IsPlaying(ANIME_NAME))
		{
			bAnime = true;
			sTime = animation[ANIME_NAME].time;
			
			animation.Stop(ANIME_NAME);
		}
		
		for(int i=0; i<GameConst.FOOD_LOST; i++)
		{
			gKobitoBlue[i].SendMessage("stop");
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
		
		for(int i=0; i<GameConst.FOOD_LOST; i++)
		{
			gKobitoBlue[i].SendMessage("restart");
		}
	}
	
	private void over()
	{
		for(int i=0; i<GameConst.FOOD_LOST; i++)
		{
			gKobitoBlue[i].SendMessage("over");
		}
	}
	
	private void end(int e)
	{
		for(int i=0; i<GameConst.FOOD_LOST; i++)
		{
			gKobitoBlue[i].SendMessage("end", e);
		}
	}
}
