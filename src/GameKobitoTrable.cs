/*
 * Creates one blue character under this object. turnTrable plays this object's move animation and
 * sends the character turnTrableClean, while stop and restart pause and resume both from the point
 * they had reached.
 */
using UnityEngine;

public class GameKobitoTrable : MonoBehaviour
{
	public GameObject preKobitoBlue;
	private GameObject gKobitoBlue;
	private string ANIME_NAME;
	private bool bAnime;
	private float sTime;
	
	void Awake ()
	{
		gKobitoBlue = Instantiate(preKobitoBlue) as GameObject;
		gKobitoBlue.transform.parent = transform;
		gKobitoBlue.transform.localPosition = Vector3.zero;
		
		ANIME_NAME = "game_kobito_move_trable";
		bAnime = false;
		sTime = 0f;
	}
	
	void Start ()
	{
	}
	
	void Update ()
	{
	}
	
	private void init()
	{
		gKobitoBlue.SendMessage("init");
	}
	
	private void turnTrable()
	{
		//アニメ再生
		CommonFunction.turnAnime(animation, ANIME_NAME);
		
		gKobitoBlue.SendMessage("turnTrableClean");
	}
	
	private void stop()
	{
		if(animation.IsPlaying(ANIME_NAME))
		{
			bAnime = true;
			sTime = animation[ANIME_NAME].time;
			
			animation.Stop(ANIME_NAME);
		}
		
		gKobitoBlue.SendMessage("stop");
	}
	
	private void restart()
	{
		// Only an animation that stop found playing is resumed, at the time it had reached, and
		// clearing the flag keeps a second restart from replaying it.
		if(bAnime)
		{
			bAnime = false;
			
			animation[ANIME_NAME].time = sTime;
			animation.Play(ANIME_NAME);
		}
		
		gKobitoBlue.SendMessage("restart");
	}
}
