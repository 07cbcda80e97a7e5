using UnityEngine;

/// <summary>
/// Drives the single red character from the count of filled middle-to-next slots.
/// </summary>
public class GameKobitoMiddle : MonoBehaviour
{
	private GameObject gKobitoRed;
	private StatusFood[] middlenext;
	private int nextcount;
	private string ANIME_NAME;

	void Awake ()
	{
		gKobitoRed = transform.Find("KobitoRed").gameObject;
		
		ANIME_NAME = "game_kobito_move_middle_start";
	}
	
	void Start ()
	{
	}
	
	void Update ()
	{
	}
	
	private void init(MainDataGame d)
	{
		middlenext = d.middlenext;
		gKobitoRed.SendMessage("init", d.stage);
	}
	
	private void start()
	{
		animation.Play(ANIME_NAME);
		gKobitoRed.SendMessage("start");
	}
	
	private void turn(int time)
	{
		nextcount = 0;
		// Counts filled middle-to-next slots; the count picks the turn animation on the red
		// character, so it must stay within 1 to 5.
		for(int i=0; i<middlenext.Length; i++)
		{
			if(middlenext[i].food != 0)
			{
				nextcount++;
			}
		}
		
		// With no filled slot the character stays put and may nap instead of moving.
		if(nextcount == 0)
		{
			gKobitoRed.SendMessage("turnStay");
		}
		else
		{
			gKobitoRed.SendMessage("turnMiddleToNext", nextcount);
		}
		
		//ターン描画
		gKobitoRed.SendMessage("turnSweat", time);
	}
	
	private void turnTrable()
	{
		gKobitoRed.SendMessage("turnTrable");
	}
	
	private void stop()
	{
		gKobitoRed.SendMessage("stop");
	}
	
	private void restart()
	{
		gKobitoRed.SendMessage("restart");
	}
	
	private void over()
	{
		gKobitoRed.SendMessage("over");
	}
	
	private void end(int e)
	{
		gKobitoRed.SendMessage("end", e);
	}
}
