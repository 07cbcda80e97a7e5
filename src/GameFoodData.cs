/*
 * Food sprite that owns a child named FoodSmoke and pauses or resumes that child's smoke clip on
 * request. Awake runs base.Awake first and then looks up the child, which throws if no child of
 * that name exists.
 */
using UnityEngine;

public class GameFoodData : ImageMonoBehaviour
{
		private GameObject gFoodSmoke;

		private string ANIME_NAME;
		private bool bAnime;
		private float sTime;

		new private void Awake()
		{
				base.Awake();
				gFoodSmoke = transform.Find( "FoodSmoke" ).gameObject;
				ANIME_NAME = "game_food_smoke";
				bAnime = false;
				sTime = 0.0f;
		}
		private void Start()
		{
				// The smoke starts hidden, and nothing in this class shows it again.
				gFoodSmoke.SendMessage( "setEnabled", false );
		}
		private void Update()
		{
		}
		private void turnSmoke()
		{
				CommonFunction.turnAnime( gFoodSmoke.animation, ANIME_NAME );
		}
		/// <summary>
		/// The time is saved only if the clip is playing, so restartSmoke does nothing after a stop
		/// that found the clip idle.
		/// </summary>
		private void stopSmoke()
		{
				if( gFoodSmoke.animation.IsPlaying( ANIME_NAME ) ){
						bAnime = true;
						sTime = gFoodSmoke.animation[ ANIME_NAME ].time;
						gFoodSmoke.animation.Stop( ANIME_NAME );
				}
		}
		private void restartSmoke()
		{
				if( bAnime ){
						bAnime = false;
						gFoodSmoke.animation[ ANIME_NAME ].time = sTime;
						gFoodSmoke.animation.Play( ANIME_NAME );
				}
		}
}
