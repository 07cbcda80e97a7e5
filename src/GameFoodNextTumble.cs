/*
 * Mirror of the next row for foods in MainDataGame.next that are tumbling. It uses the same five
 * sloped slots and the same turn, stop, restart and over sequence. On turn, only tumbling slots
 * show their food and start their own clip by index, while every other slot is cleared, and the
 * shared tumble clip plays on this object. init must run before turn.
 */
using UnityEngine;

public class GameFoodNextTumble : MonoBehaviour
{
		private MainDataGame data;

		private Vector3[] POSITION_FOOD_NEXT;

		public GameObject preFoodNext;
		private GameObject[] gFoodNext;
		
		private string ANIME_NAME;
		private bool bAnime;
		private float sTime;
		
		private void Awake()
		{
				// These offsets are the same as the non-tumbling row's, so the two rows overlay
				// slot for slot. FOOD_NEXT must not exceed five.
				POSITION_FOOD_NEXT = new Vector3[]{
						new Vector3( 0.00f,  0.00f, 0.0f ),
						new Vector3( -0.19f, -0.34f, 0.0f ),
						new Vector3( -0.38f, -0.68f, 0.0f ),
						new Vector3( -0.57f, -1.02f, 0.0f ),
						new Vector3( -0.76f, -1.36f, 0.0f )
				};
				gFoodNext = new GameObject[ GameConst.FOOD_NEXT ];
				for( int i = 0; i < GameConst.FOOD_NEXT; i++ ){
						gFoodNext[ i ] = Instantiate( preFoodNext ) as GameObject;
						gFoodNext[ i ].transform.parent = transform;
						gFoodNext[ i ].transform.localPosition = POSITION_FOOD_NEXT[ i ];
				}
				ANIME_NAME = "game_food_next_tumble";
				bAnime = false;
				sTime = 0.0f;
		}
		private void init( MainDataGame d )
		{
				data = d;
				for( int i = 0; i < GameConst.FOOD_NEXT; i++ ){
						gFoodNext[ i ].SendMessage( "setOrder", GameConst.ORDER_FOOD_NEXT + i );
				}
		}
		private void Start()
		{
		}
		private void Update()
		{
		}
		private void turn()
		{
				// Every child returns to its home offset first, so a clip from the previous turn
				// cannot leave a shifted start.
				setInitMove();
				setFood();
				CommonFunction.turnAnime( animation, ANIME_NAME );
				for( int i = 0; i < GameConst.FOOD_NEXT; i++ ){
						if( data.next[ i ].tumble == true ){
								// The index selects the child's clip, and the child skips index 2,
								// so a tumbling food in slot 2 gets its image but starts no clip
								// of its own.
								gFoodNext[ i ].SendMessage( "turnNext", i );
						}
				}
		}
		private void turnTrable()
		{
				setInitMove();
				clearFood();
		}
		private void stop()
		{
				if( animation.IsPlaying( ANIME_NAME ) ){
						bAnime = true;
						sTime = animation[ ANIME_NAME ].time;
						animation.Stop( ANIME_NAME );
				}
				for( int i = 0; i < GameConst.FOOD_NEXT; i++ ){
						// All slots are sent stopNext, and the child keeps only clips that are
						// playing.
						gFoodNext[ i ].SendMessage( "stopNext", i );
				}
		}
		private void restart()
		{
				if( bAnime ){
						bAnime = false;
						animation[ ANIME_NAME ].time = sTime;
						animation.Play( ANIME_NAME );
				}
				for( int i = 0; i < GameConst.FOOD_NEXT; i++ ){
						gFoodNext[ i ].SendMessage( "restartNext", i );
				}
		}
		private void over()
		{
				setInitMove();
				clearFood();
		}
		private void setFood()
		{
				for( int i = 0; i < GameConst.FOOD_NEXT; i++ ){
						// This reverses GameFoodNext's choice. For example, a slot with tumble
						// true shows its food here and is blank in the other row.
						if( data.next[ i ].tumble == true ){
								gFoodNext[ i ].SendMessage( "setImage", data.next[ i ].food );
						}else{
								gFoodNext[ i ].SendMessage( "setImageClear" );
						}
				}
		}
		private void clearFood()
		{
				for( int i = 0; i < GameConst.FOOD_NEXT; i++ ){
						gFoodNext[ i ].SendMessage( "setImageClear" );
				}
		}
		private void setInitMove()
		{
				for( int i = 0; i < GameConst.FOOD_NEXT; i++ ){
						gFoodNext[ i ].SendMessage( "initPosition" );
				}
		}
}
