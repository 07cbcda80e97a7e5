using UnityEngine;

/// <summary>
/// Inner cat sprite; it pauses and resumes its own clip the same way as GameBlackCat.
/// </summary>
public class GameBlackCatData : ImageMonoBehaviour {
	
	string ANIME_NAME;
	bool bAnime;
	float sTime;
	
	// Use this for initialization
	void Awake () {
		// Calls the base Awake by hand, because this Awake hides it.
		base.Awake ();
		ANIME_NAME = "game_blackcat";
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
	}

	
	private void stop(){
		if(animation.IsPlaying(ANIME_NAME)){
			bAnime = true;
			sTime = animation[ANIME_NAME].time;
			animation.Stop(ANIME_NAME);
		}
	}

	private void restart(){
		if(bAnime){
			bAnime = false;
			animation[ANIME_NAME].time = sTime;
			animation.Play(ANIME_NAME);
		}
	}
}
