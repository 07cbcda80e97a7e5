using System;
using System.Collections.Generic;
using Xunit;

/// <summary>
/// The turn's rules, the result and the saved records (design 6.2, 6.3), played through the
/// Player's game scene (stage 0: card 0 makes dish 6 of foods 21 and 22, point 10; the sweet, card
/// 3, takes dish 6 and food 23, point 50; one sweet clears).
/// </summary>
public class GameRulesTests
{
	const int W = GameConst.FOOD_WITCH;
	static MainDataGame D { get { return Play.common.dataGame; } }

	/// <summary>
	/// Plays stage 0 (seed 1). setup runs just before the first turn, with the belt, the next row and
	/// the stock empty; every new next row is empty too, so only the foods a test puts in take part.
	/// Each later step that is not a string (an Action or null) runs one second later: after one more
	/// turn and that turn's clock tick. Strings are script lines.
	/// </summary>
	static Play play(string save, Action setup, params object[] steps)
	{
		List<object> s = new List<object> { "wait 2", (Action)(() => {
			// the game is set up and no turn has run yet (the first one always stocks a leaving food)
			Assert.Equal(6, D.card[0].id);
			Assert.All(D.beltstock, f => Assert.Equal(0, f.food));
			Array.Clear(D.belt);
			foreach (StatusFood f in D.next) f.clear();
			emptyNext();
			setup();
		}), "wait 0.1" };
		foreach (object o in steps) {
			if (o is string) { s.Add(o); continue; }
			s.Add("wait 1");
			s.Add((Action)(() => { emptyNext(); ((Action)o)?.Invoke(); }));
		}
		return new Play(s.ToArray()).run(save, "--scene", "game", "--seed", "1");
	}

	static void emptyNext() { D.dataNext.Clear(); D.dataNext.Enqueue(new int[5]); }

	/// <summary>In setup: the foods (rows 0..) of the belt column that leaves at turn n (1 = the first).</summary>
	static void leave(int n, params int[] foods)
	{
		for (int y = 0; y < 5; y++) D.belt[7 - n, y] = y < foods.Length ? foods[y] : 0;
	}

	static void food(StatusFood f, int food, int current, int after)
	{
		Assert.Equal((food, current, after), (f.food, f.current, f.after));
	}

	[Fact]
	public void leavingFoodsCookFullRecipesFromStockThenBeltAndTheRestFillTheStock()
	{
		play(Play.newSave(), () => {
			leave(1, 21, 23, 23, 23, 23);
			leave(2, 22, 21, 22, 21, 23);
			leave(3, 23, 23, 23, 23, 23);
		}, (Action)(() => {
			// half a recipe does not cook; all five go to the stock
			Assert.Equal(0, D.card[0].cook);
			food(D.beltstock[0], 21, 0, 0);
			food(D.beltstock[4], 23, 4, 4);
		}), (Action)(() => {
			// the stock's 21 with the belt's first 22, then the belt's first 21 and next 22: two dishes
			Assert.Equal(2, D.card[0].cook);
			Assert.True(D.card[0].foodcook[0] && D.card[0].foodcook[1]);
			Assert.Equal((21, 0), (D.stockcook[0].food, D.stockcook[0].card));
			Assert.Equal(new[] { 22, 21, 22, 0, 0 }, Array.ConvertAll(D.beltcook, f => f.food));
			Assert.Equal((20, 20, 20), (D.card[0].turnPoint, D.scoreplus, D.score));
			// the stock's 23s close up to slots 0..3, the unused leaving foods follow
			food(D.stock[1], 23, 1, 0);
			food(D.stock[4], 23, 1, 3);
			food(D.beltstock[3], 21, 3, 4);
			food(D.beltstock[4], 23, 4, 5);
		}), (Action)(() => {
			Assert.Equal((23, 0), (D.stock[5].food, D.stock[6].food));
			food(D.beltstock[3], 23, 3, 9);
			Assert.Equal(new[] { 0, 0, 0, 0, 23 }, D.lost);
		}), (Action)(() => {
			Assert.Equal(new[] { 23, 23, 23, 23, 21, 23, 23, 23, 23, 23 }, Array.ConvertAll(D.stock, f => f.food));
		}));
	}

	[Fact]
	public void combosGrowWhileCookingAndBreakOnATurnWithout()
	{
		play(Play.newSave(), () => {
			leave(1, 21, 22);
			leave(2, 21, 22, 21, 22);
			leave(3, 6, 23);
			leave(5, 21, 22);
		}, null, (Action)(() => {
			Assert.Equal((2, 40), (D.card[0].combo, D.card[0].turnPoint));
			Assert.Equal((2, 3), (D.cookcombo, D.cookcount));
		}), (Action)(() => {
			// card 0 idle breaks its combo; the turn still cooked (the sweet)
			Assert.Equal((0, 1), (D.card[0].combo, D.card[3].combo));
			Assert.Equal((3, 4), (D.cookcombo, D.cookcount));
		}), (Action)(() => {
			Assert.Equal((0, 0, 0), (D.card[3].combo, D.cookcombo, D.cookcount));
		}), (Action)(() => {
			// cooking again starts over; the best combos stay
			Assert.Equal((1, 1, 1), (D.card[0].combo, D.cookcombo, D.cookcount));
			Assert.Equal((2, 1, 3), (D.card[0].maxcombo, D.card[3].maxcombo, D.maxcookcombo));
		}));
	}

	[Fact]
	public void middleDishGoesBackOnTheBeltAndCooksTheSweet()
	{
		Action none = null;
		play(Play.newSave(), () => leave(1, 21, 22), (Action)(() => {
			Assert.Equal(6, D.cookmiddle[0].food);
			D.dataNext.Clear();
			D.dataNext.Enqueue(new[] { 23, 23, 0, 0, 0 });
		}), (Action)(() => {
			// middle slot 0 -> the first empty next slot (row 2)
			food(D.middlenext[0], 6, 0, 2);
			Assert.Equal(0, D.middle[0].food);
		}), (Action)(() => {
			Assert.Equal(new[] { 23, 23, 6, 0, 0 }, new[] { D.belt[0, 0], D.belt[0, 1], D.belt[0, 2], D.belt[0, 3], D.belt[0, 4] });
		}), none, none, none, none, none, none, (Action)(() => {
			Assert.Equal((1, 1, 50), (D.card[3].cook, D.clearcount, D.card[3].turnPoint));
			Assert.Equal((6, 3), (D.beltcook[2].food, D.beltcook[2].card));
			Assert.Equal(23, D.beltstock[1].food);
		}));
	}

	[Fact]
	public void witchesLeavingMakeTroubleTurnsThatClearARowEach()
	{
		int time = 0;
		play(Play.newSave(), () => {
			leave(1, 21, W, 22, W);
			leave(2, 21, 22);
		}, (Action)(() => {
			Assert.Equal(new[] { 0, W, 0, W, 0 }, D.trable);
			Assert.Equal((GameConst.GAME_MAIN, 1), (D.scene, D.card[0].cook));
			time = D.time;
		}), (Action)(() => {
			Assert.Equal((GameConst.GAME_TRABLE, 1), (D.scene, D.trableClean));
			Assert.Equal((0, 0, 0), (D.card[0].cook, D.card[0].combo, D.cookcombo));
			Assert.Equal((21, time), (D.belt[6, 0], D.time));
		}), (Action)(() => {
			Assert.Equal((GameConst.GAME_RETRABLE, 3), (D.scene, D.trableClean));
			Assert.Equal(new[] { 0, 0, 0, W, 0 }, D.trable);
			Assert.Equal((21, time), (D.belt[6, 0], D.time));
		}), (Action)(() => {
			Assert.Equal(new int[5], D.trable);
			Assert.Equal((GameConst.GAME_MAIN, 1, time - 1), (D.scene, D.card[0].cook, D.time));
		}));
	}

	/// <summary>A 3 second game with the given columns leaving at turns 1..; checks its result.</summary>
	static void game(string save, int result, params int[][] columns)
	{
		play(save, () => {
			D.time = 3;
			for (int i = 0; i < columns.Length; i++) leave(i + 1, columns[i]);
		}, null, null, null, "wait 4", (Action)(() => Assert.Equal(result, D.endresult)), "key Return", "wait 1");
	}

	/// <summary>A new run reads the save file: hiScore, maxCookCombo, maxRecipeCombo 0..3 of stage 0.</summary>
	static void records(string save, params int[] expected)
	{
		new Play((Action)(() => {
			DataSaveStage st = D.saveStage[0];
			int[] c = st.maxRecipeCombo;
			Assert.Equal(expected, new[] { st.hiScore, st.maxCookCombo, c[0], c[1], c[2], c[3] });
		})).run(save, "--scene", "game");
	}

	[Fact]
	public void resultsAndSavedRecordsKeepTheBest()
	{
		string save = Play.newSave();
		// a sweet and dish 6 (60), dish 6 on combo 2 (20): 80 beats 0
		game(save, CommonData.END_RESULT_OVER_CLEAR, new[] { 6, 23, 21, 22 }, new[] { 21, 22 });
		records(save, 80, 2, 2, 0, 0, 1);
		// stock, then one turn of 3 dishes 6 and a sweet: 80 only equals it; lower combos keep theirs
		game(save, CommonData.END_RESULT_CLEAR, new[] { 21, 21, 21, 23 }, new[] { 6, 22, 22, 22 });
		records(save, 80, 2, 2, 0, 0, 1);
		// no sweet, 60 points, but combos of 3 are saved
		game(save, CommonData.END_RESULT_FAILURE, new[] { 21, 22 }, new[] { 21, 22 }, new[] { 21, 22 });
		records(save, 80, 3, 3, 0, 0, 1);
	}
}
