/*
 * Places a diagonal line of green characters under this object and, each turn, picks a move for
 * each slot. A filled slot tumbles or moves normally; an empty slot goes on if a filled middle
 * slot points at it and stays otherwise. turn first returns every character to this object, then
 * reparents some under scene objects found by name so they follow those objects' movement. It also
 * sends each character its turn message and sweat state, and stop and restart pause and resume the
 * turn animation from its saved time.
 */
using UnityEngine;

public class GameKobitoNext : MonoBehaviour
{
	private const int KOBITO_ORDER = 510;
	private Vector3[] POSITION_KOBITO_NEXT;
	public GameObject preKobitoGreen;
	private GameObject[] gKobitoGreen;
	private GameObject gKobitoNextTumble;
	private GameObject gKobitoNextOn;
	private GameObject gKobitoNextStay;
	private StatusFood[] next;
	private StatusFood[] middlenext;
	private bool bMiddle;
	private string ANIME_NAME_START;
	private string ANIME_NAME_TURN;
	private bool bAnime;
	private float sTime;
	
	void Awake ()
	{
		// Each entry steps by (-0.19, -0.34) from the one before; there are five entries, so
		// GameConst.FOOD_NEXT must not exceed five.
		POSITION_KOBITO_NEXT = new Vector3[]
		{
			new Vector3(0f, 0f, 0f),
			new Vector3(-0.19f, -0.34f, 0f),
			new Vector3(-0.38f, -0.68f, 0f),
			new Vector3(-0.57f, -1.02f, 0f),
			new Vector3(-0.76f, -1.36f, 0f),
		};
		
		gKobitoGreen = new GameObject[GameConst.FOOD_NEXT];
		for(int i=0; i<GameConst.FOOD_NEXT; i++)
		{
			gKobitoGreen[i] = Instantiate(preKobitoGreen) as GameObject;
			gKobitoGreen[i].transform.parent = transform;
			gKobitoGreen[i].transform.localPosition = POSITION_KOBITO_NEXT[i];
			
			// Raising the order by slot index makes each later character draw over the one before
			// it.
			gKobitoGreen[i].renderer.sortingOrder = KOBITO_ORDER + i;
		}
		
		// These lookups search the whole scene by name, and turn reparents characters under the
		// objects they find.
		gKobitoNextTumble = GameObject.Find("KobitoNextTumble");
		gKobitoNextOn = GameObject.Find("KobitoNextOn");
		gKobitoNextStay = GameObject.Find("KobitoNextStay");
		ANIME_NAME_START = "game_kobito_move_next_start";
		ANIME_NAME_TURN = "game_kobito_move_next_turn";
		bAnime = false;
		sTime = 0f;
		bMiddle = false;
	}
	
	void Start ()
	{
	}
	
	void Update ()
	{
	}
	
	private void init(MainDataGame d)
	{
		next = d.next;
		middlenext = d.middlenext;
		
		for(int i=0; i<GameConst.FOOD_NEXT; i++)
		{
			gKobitoGreen[i].SendMessage("init", d.stage);
		}
	}
	
	private void start()
	{
		animation.Play(ANIME_NAME_START);
		
		for(int i=0; i<GameConst.FOOD_NEXT; i++)
		{
			gKobitoGreen[i].SendMessage("start");
		}
	}
	
	private void turn(int time)
	{
		// Parents are reset first so that a character moved under another object last turn does
		// not keep following it.
		setInitMove();
		
		//アニメ再生
		CommonFunction.turnAnime(animation, ANIME_NAME_TURN);
		
		for(int i=0; i<GameConst.FOOD_NEXT; i++)
		{
			if(next[i].food == 0)
			{
				bMiddle = false;
				// Only the first five middle slots are searched, so middlenext needs at least five
				// entries. For example, an empty next[2] with middlenext[3] filled and its after
				// equal to 2 sends character 2 the on message.
				for(int j=0; j<5; j++)
				{
					if(middlenext[j].food!=0 && i==middlenext[j].after)
					{
						bMiddle = true;
						break;
					}
				}
				
				if(bMiddle)
				{
					gKobitoGreen[i].transform.parent = gKobitoNextOn.transform;
					
					//ターン
					gKobitoGreen[i].SendMessage("turnNextOn");
				}
				else
				{
					gKobitoGreen[i].transform.parent = gKobitoNextStay.transform;
					
					//ターン
					gKobitoGreen[i].SendMessage("turnNextStay");
				}
				
			}
			else
			{
				if(next[i].tumble)
				{
					gKobitoGreen[i].transform.parent = gKobitoNextTumble.transform;
					
					//ターン
					gKobitoGreen[i].SendMessage("turnNextTumble");
				}
				else
				{
					//ターン
					gKobitoGreen[i].SendMessage("turnNext");
				}
			}
			
			//ターン描画
			gKobitoGreen[i].SendMessage("turnSweat", time);
		}
	}
	
	private void turnTrable()
	{
		setInitMove();
		
		for(int i=0; i<GameConst.FOOD_NEXT; i++)
		{
			//ターン
			gKobitoGreen[i].SendMessage("turnTrable");
		}
	}
	
	private void stop()
	{
		if(animation.IsPlaying(ANIME_NAME_TURN))
		{
			bAnime = true;
			sTime = animation[ANIME_NAME_TURN].time;
			
			animation.Stop(ANIME_NAME_TURN);
		}
		
		for(int i=0; i<GameConst.FOOD_NEXT; i++)
		{
			gKobitoGreen[i].SendMessage("stop");
		}
	}
	
	private void restart()
	{
		if(bAnime)
		{
			bAnime = false;
			
			animation[ANIME_NAME_TURN].time = sTime;
			animation.Play(ANIME_NAME_TURN);
		}
		
		for(int i=0; i<GameConst.FOOD_NEXT; i++)
		{
			gKobitoGreen[i].SendMessage("restart");
		}
	}
	
	private void over()
	{
		// Resetting parents here means no character keeps following the tumble, on or stay objects
		// after the game is over.
		setInitMove();
		
		for(int i=0; i<GameConst.FOOD_NEXT; i++)
		{
			gKobitoGreen[i].SendMessage("over");
		}
	}
	
	private void end(int e)
	{
		for(int i=0; i<GameConst.FOOD_NEXT; i++)
		{
			gKobitoGreen[i].SendMessage("end", e);
		}
	}
	
	private void setInitMove()
	{
		for(int i=0; i<GameConst.FOOD_NEXT; i++)
		{
			gKobitoGreen[i].transform.parent = transform;
		}
	}
}
