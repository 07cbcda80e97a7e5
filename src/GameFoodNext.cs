/*
 * Drives a sloped row of GameConst.FOOD_NEXT sprites for the foods in MainDataGame.next that are
 * not tumbling. GameFoodNextTumble shows the tumbling ones. On turn, every sprite goes back to its
 * home offset, tumbling slots are cleared and the others get their food image. A shared clip then
 * starts on this object, and each non-tumbling sprite starts its own clip by index. turnTrable and
 * over only reset and clear. init must run before turn.
 */
using UnityEngine;

public class GameFoodNext : MonoBehaviour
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
				// Each slot sits 0.19 left and 0.34 down from the one before, so slot 4 is at
				// (-0.76, -1.36). FOOD_NEXT must not exceed five.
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
				ANIME_NAME = "game_food_next";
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
				for( int i = 0; i < GameConst.FOOD_NEXT; i++ ){
						gFoodNext[ i ].SendMessage( "setOrder", GameConst.ORDER_FOOD_NEXT + i );
				}
		}
		private void turn()
		{
				// Offsets are reset before the new images and clips, so each turn starts from the
				// home position whatever the last clip left.
				setInitMove();
				setFood();
				CommonFunction.turnAnime( animation, ANIME_NAME );
				for( int i = 0; i < GameConst.FOOD_NEXT; i++ ){
						if( data.next[ i ].tumble == false ){
								// The slot index selects the child's clip. The child ignores index
								// 2, so slot 2 never starts a clip of its own.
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
						// Every slot gets stopNext, tumbling or not, and the child records only a
						// clip that is playing.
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
						// A tumbling slot is blanked with image 0, so the same food is never drawn
						// by both rows.
						if( data.next[ i ].tumble == true ){
								gFoodNext[ i ].SendMessage( "setImageClear" );
						}else{
								gFoodNext[ i ].SendMessage( "setImage", data.next[ i ].food );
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
