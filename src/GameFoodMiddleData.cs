/*
 * One middle-row slot that shows the food in its StatusFood. On turn it plays a clip chosen by the
 * food's current value and then pins itself at the position for its after value. init must supply
 * the StatusFood before turn, over or LateUpdate reads it. gameStart must arrive before the
 * pinning starts, and end stops it. stop pauses every playing clip and records its time, and
 * restart resumes exactly those clips.
 */
using UnityEngine;

public class GameFoodMiddleData : MonoBehaviour
{
		private StatusFood middle;

		private Vector3[] POSITION_FOOD_MIDDLE;
		public GameObject preFoodData;
		private GameObject gFoodData;
		
		private string[] ANIME_NAME;
		private bool[] bAnime;
		private float[] sTime;
		
		private bool bUpdate;

		private void Awake()
		{
				// These match the parent row's offsets and are indexed by middle.after, which must
				// stay within 0 to 9.
				POSITION_FOOD_MIDDLE = new Vector3[]{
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
				// This array is indexed by middle.current. Entry 0 is empty because turn plays
				// nothing when current is 0. For example, current 3 plays game_food_middle4.
				ANIME_NAME = new string[]{
						string.Empty,
						"game_food_middle2",
						"game_food_middle3",
						"game_food_middle4",
						"game_food_middle5",
						"game_food_middle6",
						"game_food_middle7",
						"game_food_middle8",
						"game_food_middle9",
						"game_food_middle10"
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
				// LateUpdate runs after the frame's animation update. Once x has reached or passed
				// the target, the slot is pinned to it. Example: with after 2 the target x is
				// 1.04, so a frame ending at 1.00 is set to 1.04, while 1.10 is left alone.
				if( bUpdate && middle.food != 0 && middle.current > 0 ){
						if( transform.localPosition.x <= POSITION_FOOD_MIDDLE[ middle.after ].x ){
								transform.localPosition = POSITION_FOOD_MIDDLE[ middle.after ];
						}
				}
		}
		private void setOrder( int i )
		{
				// Offsets by 1020 so middle items draw above cook-to-middle (1000) and the cat (1010)
				// but below the stock (1400), and each keeps a steady left-to-right order.
				gFoodData.renderer.sortingOrder = GameConst.ORDER_FOOD_MIDDLE + i;
		}
		private void init( StatusFood m )
		{
				middle = m;
		}
		private void gameStart()
		{
				bUpdate = true;
		}
		private void turn()
		{
				setFood();
				// The image is always refreshed first. A slot with food 0 or current 0 keeps its
				// image but plays no clip.
				if( middle.food != 0 && middle.current > 0 ){
								CommonFunction.turnAnime( animation, ANIME_NAME[ middle.current ] );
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
				// The image is refreshed from middle, but the position reset comes from the
				// parent.
				setFood();
		}
		private void end()
		{
				// The LateUpdate pinning stays off until gameStart is sent again.
				bUpdate = false;
		}
		private void setFood()
		{
				gFoodData.SendMessage( "setImage", middle.food );
		}
}
