/*
 * One stock slot that shows the food in its StatusFood. On turn it plays a clip chosen by the
 * food's current value and pins itself at the position for its after value. init must supply the
 * StatusFood before turn, over or LateUpdate reads it, and the pinning runs only between gameStart
 * and end. stop pauses every playing clip with its time, and restart resumes exactly those clips.
 */
using UnityEngine;

public class GameFoodStockData : MonoBehaviour
{
		private StatusFood stock;

		private Vector3[] POSITION_FOOD_STOCK;
		public GameObject preFoodData;
		private GameObject gFoodData;
		
		private string[] ANIME_NAME;
		private bool[] bAnime;
		private float[] sTime;
		
		private bool bUpdate;
		
		private void Awake()
		{
				// These offsets are indexed by stock.after, which must stay within 0 to 9.
				POSITION_FOOD_STOCK = new Vector3[]{
						new Vector3( 0.00f, 0.00f, 0.0f ),
						new Vector3( 0.52f, 0.00f, 0.0f ),
						new Vector3( 1.04f, 0.00f, 0.0f ),
						new Vector3( 1.56f, 0.00f, 0.0f ),
						new Vector3( 2.08f, 0.00f, 0.0f ),
						new Vector3( 2.60f, 0.00f, 0.0f ),
						new Vector3( 3.12f, 0.00f, 0.0f ),
						new Vector3( 3.64f, 0.00f, 0.0f ),
						new Vector3( 4.16f, 0.00f, 0.0f ),
						new Vector3( 4.68f, 0.00f, 0.0f )
				};
				gFoodData = Instantiate( preFoodData ) as GameObject;
				gFoodData.transform.parent = transform;
				gFoodData.transform.localPosition = Vector3.zero;
				// This array is indexed by stock.current, and entry 0 is empty because turn plays
				// nothing for current 0. For example, current 1 plays game_food_stock2.
				ANIME_NAME = new string[]{
						string.Empty,
						"game_food_stock2",
						"game_food_stock3",
						"game_food_stock4",
						"game_food_stock5",
						"game_food_stock6",
						"game_food_stock7",
						"game_food_stock8",
						"game_food_stock9",
						"game_food_stock10"
				};
				bAnime = new bool[ ANIME_NAME.Length ];
				sTime = new float[ ANIME_NAME.Length ];
				for( int i = 0; i < ANIME_NAME.Length; i++ ){
						bAnime[ i ] = false;
						sTime[ i ] = 0.0f;
				}
				bUpdate = false;
		}
		private void Start()
		{
		}
		private void Update()
		{
		}
		private void LateUpdate()
		{			
				// This check runs after the frame's animation update. Only an x strictly left of
				// the target is pinned; an x equal to the target is left alone. Example: with
				// after 4 the target is 2.08, so 2.00 becomes 2.08.
				if( bUpdate && stock.food != 0 && stock.current > 0 ){
						if( transform.localPosition.x < POSITION_FOOD_STOCK[ stock.after ].x ){
								transform.localPosition = POSITION_FOOD_STOCK[ stock.after ];
						}
				}
		}
		private void setOrder( int i )
		{
				// The order is ORDER_FOOD_STOCK plus the slot index sent by GameFoodStock.
				gFoodData.renderer.sortingOrder = GameConst.ORDER_FOOD_STOCK + i;
		}
		private void init( StatusFood s )
		{
				stock = s;
		}
		private void gameStart()
		{
				bUpdate = true;
		}
		private void turn()
		{
				setFood();
				// The image is always refreshed. A slot with food 0 or current 0 keeps its image
				// but plays no clip.
				if( stock.food != 0 && stock.current > 0 ){
								CommonFunction.turnAnime( animation, ANIME_NAME[ stock.current ] );
				}
		}
		private void stop()
		{
				// The loop starts at 1 to skip the empty name at index 0, both here and in
				// restart.
				for( int i = 1; i < ANIME_NAME.Length; i++ ){
						if( animation.IsPlaying( ANIME_NAME[ i ] ) ){
								bAnime[ i ] = true;
								sTime[ i ] = animation[ ANIME_NAME[ i ] ].time;
								animation.Stop( ANIME_NAME[ i ] );
						}
				}
		}
		private void restart()
		{
				for( int i = 1; i < ANIME_NAME.Length; i++ ){
						if( bAnime[ i ] ){
								bAnime[ i ] = false;
								animation[ ANIME_NAME[ i ] ].time = sTime[ i ];
								animation.Play( ANIME_NAME[ i ] );
						}
				}
		}
		private void over()
		{
				setFood();
		}
		private void end()
		{
				// Stops the LateUpdate pinning until gameStart is sent again.
				bUpdate = false;
		}
		private void setFood()
		{
				gFoodData.SendMessage( "setImage", stock.food );
		}
}
