/*
 * One next-row slot holding a child food sprite. The slot index sent by the parent selects which
 * clip plays on that child. Index 2 (ANIME_NONE) has no clip, so turnNext, stopNext and
 * restartNext return at once for it. A flag and time are kept per index, so each clip resumes
 * where it was paused.
 */
using UnityEngine;

public class GameFoodNextData : MonoBehaviour
{
		private const int ANIME_NONE = 2;
		
		public GameObject preFoodData;
		private GameObject gFoodData;
		
		private string[] ANIME_NAME;
		private bool[] bAnime;
		private float[] sTime;
		
		private void Awake()
		{
				gFoodData = Instantiate( preFoodData ) as GameObject;
				gFoodData.transform.parent = transform;
				gFoodData.transform.localPosition = Vector3.zero;
				// The array is indexed by slot, and entry 2 is empty to match ANIME_NONE. Any
				// index outside 0 to 4 throws.
				ANIME_NAME = new string[]{
						"game_food_next1",
						"game_food_next2",
						string.Empty,
						"game_food_next4",
						"game_food_next5"
				};
				bAnime = new bool[ ANIME_NAME.Length ];
				sTime = new float[ ANIME_NAME.Length ];
				for( int i = 0; i < ANIME_NAME.Length; i++ ){
						bAnime[ i ] = false;
						sTime[ i ] = 0.0f;
				}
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
		private void turnNext( int i )
		{
				if( i == ANIME_NONE )
						return;
				// The clip runs on the child rather than on this object, which is why initPosition
				// resets the child's local position.
				CommonFunction.turnAnime( gFoodData.animation, ANIME_NAME[ i ] );
		}
		private void stopNext( int i )
		{
				if( i == ANIME_NONE )
						return;
				if( gFoodData.animation.IsPlaying( ANIME_NAME[ i ] ) ){
						bAnime[ i ] = true;
						sTime[ i ] = gFoodData.animation[ ANIME_NAME[ i ] ].time;
						gFoodData.animation.Stop( ANIME_NAME[ i ] );
				}
		}
		private void restartNext( int i )
		{
				if( i == ANIME_NONE )
						return;
				// The flag is cleared before playing, so a second restart without a new stop does
				// nothing.
				if( bAnime[ i ] ){
						bAnime[ i ] = false;
						gFoodData.animation[ ANIME_NAME[ i ] ].time = sTime[ i ];
						gFoodData.animation.Play( ANIME_NAME[ i ] );
				}
		}
		private void setImage( int i )
		{
				gFoodData.SendMessage( "setImage", i );
		}
		private void setImageClear()
		{
				// Sends image 0, the value used here to clear the slot.
				gFoodData.SendMessage( "setImage", 0 );
		}
		private void initPosition()
		{
				gFoodData.transform.localPosition = Vector3.zero;
		}
}
