/*
 * Sweat overlay for a character. init and turnTrableSweat clear the image, turnSweat chooses a
 * sweat clip from the remaining time, and stop and restart pause and resume those clips with the
 * same saved-time scheme as GameCharacterSie.
 */
using UnityEngine;

public class GameCharacterSweat : ImageMonoBehaviour {

	private const int SWEAT_NONE= 0;

	private const int ANIME_ATTENTION	= 0;
	private const int ANIME_DANGER		= 1;

	private string[] ANIME_NAME;

	private bool[] bAnime;
	private float[] sTime;


	// Use this for initialization
	private void Awake () {
		base.Awake();

		ANIME_NAME = new string[2] {
			"game_character_sweat",
			"game_character_sweat_pinch",
		};

		bAnime = new bool[ANIME_NAME.Length];
		sTime  = new float[ANIME_NAME.Length];

		for (int i = 0; i < ANIME_NAME.Length; i++) {
			bAnime[i] = false;
			sTime[i]  = 0.0f;
		}
	}
	
	// Use this for initialization
	private void Start () {
	
	}
	
	// Update is called once per frame
	private void Update () {
	
	}

	private void init() {
		setImage(SWEAT_NONE);
	}

	private void turnSweat(int time) {
		// Danger is tested first, so 10 or less takes the pinch clip. Time 5 gives danger and 25
		// gives attention, while 0, negatives and anything over 30 give the no-sweat image.
		if (time <= GameConst.TIME_DANGER && time > 0) {
			CommonFunction.turnAnime(animation, ANIME_NAME[ANIME_DANGER]);
		} else if (time <= GameConst.TIME_ATTENTION && time > 0) {
			CommonFunction.turnAnime(animation, ANIME_NAME[ANIME_ATTENTION]);
		} else {
			setImage(SWEAT_NONE);
		}
	}

	private void turnTrableSweat() {
		setImage(SWEAT_NONE);
	}

	private void stop() {
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			if (animation.IsPlaying(ANIME_NAME[i])) {
				bAnime[i] = true;
				sTime[i]  = animation[ANIME_NAME[i]].time;

				animation.Stop(ANIME_NAME[i]);
			}
		}
	}
	
	private void restart() {
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			if (bAnime[i]) {
				bAnime[i] = false;
				animation[ANIME_NAME[i]].time = sTime[i];

				animation.Play(ANIME_NAME[i]);
			}
		}
	}

}
