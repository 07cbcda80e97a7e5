/*
 * Creates GameConst.FOOD_MIDDLE middle-row slots spaced 0.52 apart and relays each game phase to
 * every slot by SendMessage, in slot order. The phases are init, gameStart, turn, stop, restart,
 * over and end. In init, each slot receives its own StatusFood from MainDataGame.middle, and its
 * index becomes its drawing order. The container keeps no game state of its own, only the home
 * positions that over restores.
 */
using UnityEngine;

public class GameFoodMiddle : MonoBehaviour
{
		private Vector3[] POSITION_FOOD_MIDDLE;
		public GameObject preFoodMiddle;
		private GameObject[] gFoodMiddle;
		private void Awake()
		{
				// There are ten positions, so FOOD_MIDDLE must not exceed ten.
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
				gFoodMiddle = new GameObject[ GameConst.FOOD_MIDDLE ];
				for( int i = 0; i < GameConst.FOOD_MIDDLE; i++ ){
						gFoodMiddle[ i ] = Instantiate( preFoodMiddle ) as GameObject;
						gFoodMiddle[ i ].transform.parent = transform;
						gFoodMiddle[ i ].transform.localPosition = POSITION_FOOD_MIDDLE[ i ];
				}
		}
		private void Start()
		{
		}
		private void Update()
		{
		}
		private void init( MainDataGame d )
		{
				for( int i = 0; i < GameConst.FOOD_MIDDLE; i++ ){
						// d.middle needs at least FOOD_MIDDLE entries. The slot index i is also
						// sent as the order, so slot 9 draws above slot 0.
						gFoodMiddle[ i ].SendMessage( "init", d.middle[ i ] );
						gFoodMiddle[ i ].SendMessage( "setOrder", i );
				}
		}
		private void gameStart()
		{
				for( int i = 0; i < GameConst.FOOD_MIDDLE; i++ ){
						gFoodMiddle[ i ].SendMessage( "gameStart" );
				}
		}
		private void turn()
		{
				for( int i = 0; i < GameConst.FOOD_MIDDLE; i++ ){
						gFoodMiddle[ i ].SendMessage( "turn" );
				}
		}
		private void stop()
		{
				for( int i = 0; i < GameConst.FOOD_MIDDLE; i++ ){
						gFoodMiddle[ i ].SendMessage( "stop" );
				}
		}
		private void restart()
		{
				for( int i = 0; i < GameConst.FOOD_MIDDLE; i++ ){
						gFoodMiddle[ i ].SendMessage( "restart" );
				}
		}
		private void over()
		{
				for( int i = 0; i < GameConst.FOOD_MIDDLE; i++ ){
						// Each slot goes back to its home x (for example, slot 3 to 1.56) before
						// it is told over, which undoes any movement left by the turn clips.
						gFoodMiddle[ i ].transform.localPosition = POSITION_FOOD_MIDDLE[ i ];
						gFoodMiddle[ i ].SendMessage( "over" );
				}
		}
		private void end()
		{
				for( int i = 0; i < GameConst.FOOD_MIDDLE; i++ ){
						gFoodMiddle[ i ].SendMessage( "end" );
				}
		}
}
