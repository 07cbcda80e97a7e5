/*
 * Creates GameConst.FOOD_STOCK stock slots spaced 0.52 apart and relays each game phase to every
 * slot by SendMessage, in slot order. The phases are init, gameStart, turn, stop, restart, over
 * and end. init gives each slot its StatusFood from MainDataGame.stock and sends its index as the
 * order. over restores the home positions before passing the message on.
 */
using UnityEngine;

public class GameFoodStock : MonoBehaviour
{
		private Vector3[] POSITION_FOOD_STOCK;
		public GameObject preFoodStock;
		private GameObject[] gFoodStock;
		private void Awake()
		{
				// There are ten positions, so FOOD_STOCK must not exceed ten.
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
				gFoodStock = new GameObject[ GameConst.FOOD_STOCK ];
				for( int i = 0; i < GameConst.FOOD_STOCK; i++ ){
						gFoodStock[ i ] = Instantiate( preFoodStock ) as GameObject;
						gFoodStock[ i ].transform.parent = transform;
						gFoodStock[ i ].transform.localPosition = POSITION_FOOD_STOCK[ i ];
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
				for( int i = 0; i < GameConst.FOOD_STOCK; i++ ){
						// d.stock needs at least FOOD_STOCK entries. The child adds the index to
						// ORDER_FOOD_STOCK, so slot 9 draws above slot 0.
						gFoodStock[ i ].SendMessage( "init", d.stock[ i ] );
						gFoodStock[ i ].SendMessage( "setOrder", i );
				}
		}
		private void gameStart()
		{
				for( int i = 0; i < GameConst.FOOD_STOCK; i++ ){
						gFoodStock[ i ].SendMessage( "gameStart" );
				}
		}
		private void turn()
		{
				for( int i = 0; i < GameConst.FOOD_STOCK; i++ ){
						gFoodStock[ i ].SendMessage( "turn" );
				}
		}
		private void stop()
		{
				for( int i = 0; i < GameConst.FOOD_STOCK; i++ ){
						gFoodStock[ i ].SendMessage( "stop" );
				}
		}
		private void restart()
		{
				for( int i = 0; i < GameConst.FOOD_STOCK; i++ ){
						gFoodStock[ i ].SendMessage( "restart" );
				}
		}
		private void over()
		{
				for( int i = 0; i < GameConst.FOOD_STOCK; i++ ){
						// Slot positions are reset before over reaches the child, undoing any
						// movement the turn clips left.
						gFoodStock[ i ].transform.localPosition = POSITION_FOOD_STOCK[ i ];
						gFoodStock[ i ].SendMessage( "over" );
				}
		}
		private void end()
		{
				for( int i = 0; i < GameConst.FOOD_STOCK; i++ ){
						gFoodStock[ i ].SendMessage( "end" );
				}
		}
}
