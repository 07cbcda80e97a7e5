/*
 * Spawns one food sprite from preFoodData as a child at (-0.5, 0.5) and plays the roll clip on
 * this object while forwarding smoke commands to the child. Its methods are private and are
 * reached by name through SendMessage. stop records the clip time only if the clip is playing, and
 * restart resumes from that time. restart forwards restartSmoke even when nothing was paused.
 */
using UnityEngine;

public class GameFoodCookToMiddleData : MonoBehaviour
{
		public GameObject preFoodData;
		private GameObject gFoodData;

		private string ANIME_NAME;
		private bool bAnime;
		private float sTime;

		private void Awake()
		{
				gFoodData = Instantiate(preFoodData) as GameObject;
				gFoodData.transform.parent = transform;
				gFoodData.transform.localPosition = new Vector3(-0.5f, 0.5f, 0.0f);
				ANIME_NAME = "game_food_cook_middle_roll";
				bAnime = false;
				sTime = 0.0f;
		}
		private void Start()
		{
		}
		private void Update()
		{
		}
		private void setOrder( int order )
		{
				gFoodData.renderer.sortingOrder = order;
		}
		private void turn()
		{
				CommonFunction.turnAnime( animation, ANIME_NAME );
				gFoodData.SendMessage( "turnSmoke" );
		}
		private void stop()
		{
				// The time is kept only if the roll clip is actually playing. That way bAnime
				// tells restart whether there is anything to resume.
				if( animation.IsPlaying( ANIME_NAME ) ){
						bAnime = true;
						sTime = animation[ ANIME_NAME ].time;
						animation.Stop( ANIME_NAME );
				}
				gFoodData.SendMessage( "stopSmoke" );
		}
		private void restart()
		{
				if( bAnime ){
						bAnime = false;
						animation[ ANIME_NAME ].time = sTime;
						animation.Play( ANIME_NAME );
				}
				gFoodData.SendMessage( "restartSmoke" );
		}
		private void setImage( int i )
		{
				gFoodData.SendMessage( "setImage", i );
		}
		private void setEnabled( bool b )
		{
				gFoodData.renderer.enabled = b;
		}
		/// <summary>
		/// Integer form of setEnabled for callers that send a number: 0 hides the sprite, and any
		/// other value, such as 1 or -1, shows it.
		/// </summary>
		private void setEnabledInt( int b )
		{
				if( b == 0 ){
						setEnabled( false );
				}else{
						setEnabled( true );
				}
		}
}
