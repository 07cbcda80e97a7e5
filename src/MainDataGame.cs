/*
 * Holds the mutable state of one game session in public fields shared by the game code. The
 * constructor sets the stage tables to null and then calls init. init resets every counter and
 * rebuilds each food, frame and card container, so calling it again starts a fresh session while
 * keeping fileStage and saveStage.
 */
using System.Collections.Generic;

public class MainDataGame
{
	public DataFileStage[] fileStage;
	public DataSaveStage[] saveStage;

	public int scene;
	public int endresult;
	public Queue<int[]> dataNext;
	public int stage;
	public int clearsweet;
	public int clearcount;
	public int maxcookcombo;
	public int cookcombo;
	public int cookcount;
	public int score;
	public int scoreplus;
	public int time;
	public int timeelapse;
	public int timetrable;

	public StatusFood[] next;
	public int[,] belt;
	public StatusFood[] beltstock;
	public StatusFood[] beltcook;
	public StatusFood[] stock;
	public StatusFood[] stockcook;
	public int[] lost;
	public StatusFood[] cookmiddle;
	public StatusFood[] middle;
	public StatusFood catmiddle;
	public int[] trable;
	public StatusFood[] middlenext;
	public StatusFrame frame;
	public StatusCard[] card;

	public int scorehititle;
	public int scorehipoint;
	public int trableClean;
	public bool overGuide;
	public int selectStop;
	public int selectSpeed;
	public bool overSpeedNormal;
	public bool overSpeedAccel;

	public MainDataGame ()
	{
		fileStage = null;
		saveStage = null;
		init ();
	}

	public void init(){
		scene = 0;
		endresult = 0;
		// A new queue is allocated rather than the old one cleared, so any reference held
		// elsewhere to the old queue no longer sees session updates.
		dataNext = new Queue<int[]>();
		stage = 0;
		clearsweet = 0;
		clearcount = 0;
		maxcookcombo = 0;
		cookcombo = 0;
		cookcount = 0;
		score = 0;
		scoreplus = 0;
		time = 0;
		timeelapse = 0;
		timetrable = 0;

		next = createFoods (GameConst.FOOD_NEXT);
		// The belt is an int grid sized FOOD_BELT_X by FOOD_BELT_Y, and beltstock and beltcook
		// take the Y size.
		belt = new int[GameConst.FOOD_BELT_X,GameConst.FOOD_BELT_Y];
		beltstock = createFoods (GameConst.FOOD_BELT_Y);
		beltcook = createFoods (GameConst.FOOD_BELT_Y);
		stock = createFoods (GameConst.FOOD_STOCK);
		stockcook = createFoods (GameConst.FOOD_STOCK);
		lost = new int[GameConst.FOOD_LOST];
		cookmiddle = createFoods (GameConst.FOOD_MIDDLE);
		middle = createFoods (GameConst.FOOD_MIDDLE);
		catmiddle = new StatusFood();
		trable = new int[GameConst.FOOD_TRABLE];
		middlenext = createFoods (GameConst.FOOD_NEXT);
		frame = new StatusFrame();
		card = new StatusCard[4];
		for(int i=0;i<card.Length;i++){
			card[i] = new StatusCard();
		}

		scorehititle = 0;
		scorehipoint = 0;
		trableClean = 0;
		overGuide = false;
		selectStop = 0;
		selectSpeed = 0;
		overSpeedNormal = false;
		overSpeedAccel = false;
	}

	/// <summary>
	/// Fills every slot with a new StatusFood so that no entry is null; a count of zero returns an
	/// empty array.
	/// </summary>
	private static StatusFood[] createFoods(int count){
		StatusFood[] foods = new StatusFood[count];
		for(int i=0;i<count;i++){
			foods[i] = new StatusFood();
		}
		return foods;
	}
}
