/// <summary>
/// Recipe card state with six ingredient slots. isCook is true once every nonzero food slot is
/// marked cooked, so a card with no foods counts as cooked. setTurnPoint multiplies point, cook and
/// combo, for example 10*2*3 = 60. plusCombo caps combo at MAX_RECIPE_COMBO while comboanime keeps
/// counting, and maxcombo tracks the highest capped value.
/// </summary>
public class StatusCard
{
	public int id;
	public int point;
	public int[] food;
	public bool[] foodcook;
	public bool[] foodstock;
	public int cook;
	public bool display;
	
	public int turnPoint;
	public int combo;
	public int maxcombo;
	public int comboanime;

	private bool ret;

	public StatusCard ()
	{
		id = 0;
		point = 0;
		food = new int[6];
		foodcook = new bool[6];
		foodstock = new bool[6];
		for(int i=0;i<6;i++){
			food[i] = 0;
			foodcook[i] = false;
			foodstock[i] = false;
		}
		cook = 0;
		display = false;
		turnPoint = 0;
		combo = 0;
		comboanime = 0;
		maxcombo = 0;
		ret = false;
	}

	public void setTurnPoint(){
		turnPoint = point * cook * combo;
	}

	public void clearTurn(){
		cook = 0;
		turnPoint = 0;
	}

	public bool isCook(){
		ret = true;
		for(int i=0;i<6;i++){
			if(food[i]!=0 && !foodcook[i]){
				ret = false;
				break;
			}
		}
		return ret;
	}

	public void clearFoodCook(){
		for(int i=0;i<6;i++){
			foodcook[i] = false;
		}
	}

	public void plusCombo(){
		combo++;
		comboanime++;
		
		if(combo > GameConst.MAX_RECIPE_COMBO) combo=GameConst.MAX_RECIPE_COMBO;
		if(maxcombo<combo) maxcombo=combo;
		
	}

	
}
