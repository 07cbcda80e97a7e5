/*
 * Pauses and resumes a movement animation on this object and forwards each command (turn, stop,
 * restart) to the BlackCatData child found in Awake, so both layers start, freeze and continue
 * together.
 */
using UnityEngine;

public class GameBlackCat : MonoBehaviour {
	private GameObject gBlackCat;

	private string ANIME_NAME;
	private bool bAnime;
	private float sTime;
	
	void Awake(){
		gBlackCat = transform.Find("BlackCatData").gameObject;
		
		ANIME_NAME = "game_blackcat_move";
		bAnime = false;
		sTime = 0;
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	private void turn(){
		animation.Play(ANIME_NAME);
		gBlackCat.SendMessage("turn");
	}

	private void stop(){
		if(animation.IsPlaying(ANIME_NAME)){
			bAnime = true;
			// Saving the playback time lets restart resume from the frozen frame instead of the
			// clip's start.
			sTime = animation[ANIME_NAME].time;
			animation.Stop(ANIME_NAME);
		}
		gBlackCat.SendMessage("stop");
	}
	
	private void restart(){
		if(bAnime){
			bAnime = false;
			animation[ANIME_NAME].time = sTime;
			animation.Play(ANIME_NAME);
		}
		gBlackCat.SendMessage("restart");
	}
}
