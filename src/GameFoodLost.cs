/*
 * Builds a row of GameConst.FOOD_LOST food sprites spaced 0.52 apart. On each turn it shows the
 * foods listed in MainDataGame.lost and plays a shared clip on this object. init must run before
 * turn, because setFood reads the stored data. stop and restart pause that clip and resume it at
 * the time it was cut off.
 */
using UnityEngine;

public class GameFoodLost : MonoBehaviour
{
		private MainDataGame data;

		private Vector3[] POSITION_FOOD_LOST;

		public GameObject preFoodData;
		private GameObject[] gFoodData;

		private string ANIME_NAME;
		private bool bAnime;
		private float sTime;

		private void Awake()
		{
				// There are five slots, so a GameConst.FOOD_LOST above five would index past the
				// end in the loop below.
				POSITION_FOOD_LOST = new Vector3[]{
						new Vector3( 0.00f, 0.00f, 0.0f ),
						new Vector3( 0.52f, 0.00f, 0.0f ),
						new Vector3( 1.04f, 0.00f, 0.0f ),
						new Vector3( 1.56f, 0.00f, 0.0f ),
						new Vector3( 2.08f, 0.00f, 0.0f )
				};
				gFoodData = new GameObject[ GameConst.FOOD_LOST ];
				for( int i = 0; i < GameConst.FOOD_LOST; i++ ){
						gFoodData[ i ] = Instantiate( preFoodData ) as GameObject;
						gFoodData[ i ].transform.parent = transform;
						gFoodData[ i ].transform.localPosition = POSITION_FOOD_LOST[ i ];
						// Sorting orders rise by one per slot from GameConst.ORDER_FOOD_LOST, so
						// slot 4 draws over slot 0 where they overlap.
						gFoodData[ i ].renderer.sortingOrder = GameConst.ORDER_FOOD_LOST + i;
				}
				ANIME_NAME = "game_food_lost";
				bAnime = false;
				sTime = 0.0f;
		}
		private void Start()
		{
		}
		private void Update()
		{
		}
		private void init( MainDataGame d )
		{
				data = d;
		}
		private void turn()
		{
				// Images are set before the clip starts, so its first frame already shows this
				// turn's foods.
				setFood();
				CommonFunction.turnAnime( animation, ANIME_NAME );
		}
		private void stop()
		{
				if( animation.IsPlaying( ANIME_NAME ) ){
						bAnime = true;
						sTime = animation[ ANIME_NAME ].time;
						animation.Stop( ANIME_NAME );
				}
		}
		private void restart()
		{
				if( bAnime ){
						bAnime = false;
						animation[ ANIME_NAME ].time = sTime;
						animation.Play( ANIME_NAME );
				}
		}
		private void setFood()
		{
				for( int i = 0; i < GameConst.FOOD_LOST; i++ ){
						// data.lost needs at least FOOD_LOST entries, and each value goes
						// unchanged to the child's setImage.
						gFoodData[ i ].SendMessage( "setImage", data.lost[ i ] );
				}
		}
}
