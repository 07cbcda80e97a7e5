/*
 * One sprite whose clip is chosen from a StatusFood's current and after values. There are fifteen
 * clips, one for each pair with 0 ≤ current ≤ after ≤ 4. The same StatusFood must reach turn, stop
 * and restart, because getAnimeName recomputes the clip name from it each time. A single flag and
 * time are kept, so only one paused clip can be resumed.
 */
using UnityEngine;

public class GameFoodMiddleToNextData : MonoBehaviour
{
		public GameObject preFoodData;
		private GameObject gFoodData;
		
		private string[] ANIME_NAME;
		private bool bAnime;
		private float sTime;

		private void Awake()
		{
				gFoodData = Instantiate( preFoodData ) as GameObject;
				gFoodData.transform.parent = transform;
				gFoodData.transform.localPosition = Vector3.zero;
				// The clips are grouped by current: five for current 0, four for current 1, then
				// three, two and one.
				ANIME_NAME = new string[]{
						"game_food_middle_next11",
						"game_food_middle_next12",
						"game_food_middle_next13",
						"game_food_middle_next14",
						"game_food_middle_next15",
						"game_food_middle_next22",
						"game_food_middle_next23",
						"game_food_middle_next24",
						"game_food_middle_next25",
						"game_food_middle_next33",
						"game_food_middle_next34",
						"game_food_middle_next35",
						"game_food_middle_next44",
						"game_food_middle_next45",
						"game_food_middle_next55"
				};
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
		private void turn( StatusFood f )
		{
				CommonFunction.turnAnime( animation, getAnimeName( f ) );
				// After the clip starts, the drawing order moves to the order of the target slot,
				// so after 3 gives ORDER_FOOD_MIDDLE_NEXT + 3.
				setOrder( GameConst.ORDER_FOOD_MIDDLE_NEXT + f.after );
		}
		private void stop( StatusFood f )
		{
				if( animation.IsPlaying( getAnimeName( f ) ) ){
						bAnime = true;
						sTime = animation[ getAnimeName( f ) ].time;
						animation.Stop( getAnimeName( f ) );
				}
		}
		private void restart( StatusFood f )
		{
				if( bAnime ){
						bAnime = false;
						animation[ getAnimeName( f ) ].time = sTime;
						animation.Play( getAnimeName( f ) );
				}
		}
		private void setImage( int i )
		{
				gFoodData.SendMessage( "setImage", i );
		}
		private string getAnimeName( StatusFood f )
		{
				// Flattens the pairs into one index by skipping the pairs of lower current values.
				// Example: current 2 and after 4 gives 4 - 2 + 9 = 11, which is
				// game_food_middle_next35. Any current of 4 or more falls to the last case.
				switch( f.current ){
				case 0:
						return ANIME_NAME[ f.after ];
				case 1:
						return ANIME_NAME[ f.after - 1 + 5 ];
				case 2:
						return ANIME_NAME[ f.after - 2 + 9 ];
				case 3:
						return ANIME_NAME[ f.after - 3 + 12 ];
				default:
						return ANIME_NAME[ f.after - 4 + 14 ];
				}
		}
}
