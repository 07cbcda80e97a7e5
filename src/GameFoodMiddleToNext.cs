/*
 * Manages five sprites, each driven by the matching entry of MainDataGame.middlenext. init stores
 * the data and gives each sprite an order starting at ORDER_FOOD_MIDDLE_NEXT. turn refreshes
 * images and starts a clip for each entry holding a food, while turnTrable only refreshes images.
 * stop and restart pass each entry's StatusFood, so the child can work out the clip name again.
 */
using UnityEngine;

public class GameFoodMiddleToNext : MonoBehaviour
{
		private MainDataGame data;

		private Vector3[] POSITION_FOOD_MTON;

		public GameObject preFoodMiddleNext;
		private GameObject[] gFoodMiddleNext;
		private void Awake()
		{
				POSITION_FOOD_MTON = new Vector3[]{
						new Vector3( 0.00f, 0.00f, 0.0f ),
						new Vector3( 0.52f, 0.00f, 0.0f ),
						new Vector3( 1.04f, 0.00f, 0.0f ),
						new Vector3( 1.56f, 0.00f, 0.0f ),
						new Vector3( 2.08f, 0.00f, 0.0f )
				};
				// The count is fixed at five, so data.middlenext needs at least five entries.
				gFoodMiddleNext = new GameObject[ 5 ];
				for( int i = 0; i < 5; i++ ){
						gFoodMiddleNext[ i ] = Instantiate( preFoodMiddleNext ) as GameObject;
						gFoodMiddleNext[ i ].transform.parent = transform;
						gFoodMiddleNext[ i ].transform.localPosition = POSITION_FOOD_MTON[ i ];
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
				data = d;
				for( int i = 0; i < 5; i++ ){
						gFoodMiddleNext[ i ].SendMessage( "setOrder", GameConst.ORDER_FOOD_MIDDLE_NEXT + i );
				}
		}
		private void turn()
		{
				setFood();
				for( int i = 0; i < 5; i++ ){
						// An entry with food 0 still gets its image set to 0 but starts no clip.
						if( data.middlenext[ i ].food != 0 ){
								gFoodMiddleNext[ i ].SendMessage( "turn", data.middlenext[ i ] );
						}
				}
		}
		private void turnTrable()
		{
				setFood();
		}
		private void stop()
		{
				for( int i = 0; i < 5; i++ ){
						// All five entries are sent, and the child only records a clip that is
						// actually playing.
						gFoodMiddleNext[ i ].SendMessage( "stop", data.middlenext[ i ] );
				}
		}
		private void restart()
		{
				for( int i = 0; i < 5; i++ ){
						gFoodMiddleNext[ i ].SendMessage( "restart", data.middlenext[ i ] );
				}
		}
		private void over()
		{
				setFood();
				for( int i = 0; i < 5; i++ ){
						// Each sprite is put back at its home slot after the clip movement.
						gFoodMiddleNext[ i ].transform.localPosition = POSITION_FOOD_MTON[ i ];
				}
		}
		private void setFood()
		{
				for( int i = 0; i < 5; i++ ){
						gFoodMiddleNext[ i ].SendMessage( "setImage", data.middlenext[ i ].food );
				}
		}
}
