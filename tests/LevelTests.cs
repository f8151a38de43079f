/*
 * Checks each level's ball script by building its scene, sending collision contacts and then
 * reading the loaded level index, the PlayerPrefs keys and the Scores component. Level builds the
 * scene. Each test then sends contacts through Play calls, and each call ends with a frame so the
 * scripts react. Plain crates are named cub 1 and stone crates cub 2. A Character contact counts
 * as a touch of the ball, and a Trava contact ends the game.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>A level's scene with its script on the ball, and scenes 90 (its win) and 91 (its game over).</summary>
	void Level(string script, int level, string win, string gameOver, int crates, int stones = 1)
	{
		// Only scripts that declare an ochko2 field get the Stone prefab bound, so one scene
		// template serves every level. The lookup is by name in the game's script assembly.
		bool stone = System.Type.GetType(script + ", Assembly-CSharp").GetField("ochko2") != null;
		// Scene 91 takes the game-over name, so a test can run the level and its end screens
		// without a menu.
		Play("scene " + level + " Level\n" +
			"object Character : Scores\n" +
			"object Ball : " + script + " ochko1=Fx explosion=Fx booms=Booms" + (stone ? " ochko2=Stone" : "") + "\n" +
			Repeat("object cub 1", crates) +
			Repeat("object cub 2", stones) +
			"object Trava\n" +
			"prefab Fx\n" +
			"prefab Stone\n" +
			"prefab Booms : ParticleSystem\n" +
			"scene " + win + " Win\n" +
			"scene 91 " + gameOver + "\n" +
			"play " + level + "\nframe");
	}

	[Theory]
	[InlineData("AddScore2", 4, "ur2", 8, 8)]
	[InlineData("AddScore3", 5, "ur3", 10, 10)]
	[InlineData("AddScore2_8", 25, "ur8", 10, 27)]
	[InlineData("AddScore3_9", 28, "ur9", 3, 32)]
	[InlineData("AddScore4_110", 30, "ur10", 6, 36)]
	[InlineData("AddScore5_11", 33, "ur11", 4, 35)]
	public void PlainCratesWinTheLevel(string script, int level, string key, int crates, int win)
	{
		Level(script, level, win.ToString(), "Over", crates);
		// Hits every plain crate but the last in one frame, after one touch. For AddScore2 that is
		// 7 hits on 8 crates.
		Play("collide Ball : Character\nframe\n" + Repeat("collide Ball : cub 1", crates - 1) + "frame");
		Assert.Equal(level, Application.loadedLevel);
		Assert.Equal(crates - 1, Get<Scores>("Character").yashikov);
		// Each plain crate hit leaves three clones (the two Fx fields and Booms). For 8 crates
		// that is 7 hits and 21 clones.
		Assert.Equal(3 * (crates - 1), EngineHost.Objects.Count(g => g.name.EndsWith("(Clone)")));

		// The last crate loads the win scene and saves the crate count under the level's key and
		// tablica2. tablica3 holds the single touch.
		Play("collide Ball : cub 1\nframe");
		Assert.Equal(win, Application.loadedLevel);
		Assert.Equal(crates, PlayerPrefs.GetInt(key));
		Assert.Equal(crates, PlayerPrefs.GetInt("tablica2"));
		Assert.Equal(1, PlayerPrefs.GetInt("tablica3"));
	}

	[Theory]
	[InlineData("AddScore", 1, "ur1", 4, 9, 0)]
	[InlineData("AddScore4", 6, "ur4", 8, 12, 4)]
	[InlineData("AddScore5", 7, "ur5", 4, 11, 0)]
	[InlineData("AddScore6", 14, "ur6", 12, 15, 4)]
	public void StoneCratesGoOnTheSecondHitAndCountTowardTheGoal(string script, int level, string key, int plain, int win, int stoneSaved)
	{
		Level(script, level, win.ToString(), "Over", plain);
		// A first hit leaves the stone crate in place but spawns a Stone clone. Only the second
		// hit removes it.
		Play("collide Ball : cub 2\nframe");
		Assert.NotNull(EngineHost.Named("cub 2"));
		Assert.NotNull(EngineHost.Named("Stone(Clone)"));

		Play("collide Ball : cub 2\nframe");
		Assert.Null(EngineHost.Named("cub 2"));

		// With the stone crate gone, one plain crate short of all still keeps the level, and the
		// last plain crate wins it.
		Play(Repeat("collide Ball : cub 1", plain - 1) + "frame");
		Assert.Equal(level, Application.loadedLevel);
		Play("collide Ball : cub 1\nframe");
		Assert.Equal(win, Application.loadedLevel);
		Assert.Equal(plain, PlayerPrefs.GetInt("tablica2"));
		// tablica4 is 0 for some scripts and 4 for others. The theory data pins each one.
		Assert.Equal(stoneSaved, PlayerPrefs.GetInt("tablica4"));
		Assert.True(PlayerPrefs.GetInt(key) > 0);
	}

	[Theory]
	[InlineData("AddScore", 1)] [InlineData("AddScore4", 6)] [InlineData("AddScore5", 7)] [InlineData("AddScore6", 14)]
	public void EachStoneCrateCountsItsOwnHits(string script, int level)
	{
		// There are no plain crates and two stone crates. This shows that hits are counted per
		// crate and not shared between crates of the same name.
		Level(script, level, "90", "Over", 0, 2);
		Play("collide Ball : cub 2\nframe");
		// A contact takes the first crate of the name, so the first is renamed while the second is hit.
		GameObject first = EngineHost.Named("cub 2");
		first.name = "hit once";
		Play("collide Ball : cub 2\nframe");
		first.name = "cub 2";
		Assert.Equal(2, EngineHost.Objects.Count(g => g.name == "cub 2"));

		// Each crate already has one hit, so one more hit apiece removes both.
		Play("collide Ball : cub 2\nframe\ncollide Ball : cub 2\nframe");
		Assert.Null(EngineHost.Named("cub 2"));
	}

	/// <summary>
	/// Pairs each level script with its scene index and the game-over scene name that Level gives
	/// to scene 91.
	/// </summary>
	public static TheoryData<string, int, string> Levels = new TheoryData<string, int, string>
	{
		{ "AddScore", 1, "GameOver_lvl1" }, { "AddScore2", 4, "GameOver_lvl2" }, { "AddScore3", 5, "GameOver_lvl3" },
		{ "AddScore4", 6, "GameOver_lvl4" }, { "AddScore5", 7, "GameOver_lvl5" }, { "AddScore6", 14, "GameOver_lvl6" },
		{ "AddScore2_8", 25, "GameOver_lvl2_8" }, { "AddScore3_9", 28, "GameOver_lvl3_9" },
		{ "AddScore4_110", 30, "GameOver_lvl4_10" }, { "AddScore5_11", 33, "GameOver_lvl5_11" },
	};

	[Theory]
	[MemberData(nameof(Levels))]
	public void GrassAfterATouchEndsTheGame(string script, int level, string gameOver)
	{
		Level(script, level, "90", gameOver, 1);
		// Two touches in one frame leave the level running. Only the grass ends it.
		Play("collide Ball : Character\ncollide Ball : Character\nframe");
		Assert.Equal(level, Application.loadedLevel);

		Play("collide Ball : Trava\nframe");
		Assert.Equal(91, Application.loadedLevel);
		// tablica saves the touch count because it beats the unset 0. tablica3 holds the same
		// count.
		Assert.Equal(2, PlayerPrefs.GetInt("tablica"));
		Assert.Equal(2, PlayerPrefs.GetInt("tablica3"));
	}

	[Theory]
	[MemberData(nameof(Levels))]
	public void GameOverKeepsAHigherBestTouchCount(string script, int level, string gameOver)
	{
		Level(script, level, "90", gameOver, 1);
		// A saved best of 5 is above this run's single touch, so tablica keeps 5 while tablica3
		// still records 1.
		PlayerPrefs.SetInt("tablica", 5);
		Play("collide Ball : Character\ncollide Ball : Trava\nframe");
		Assert.Equal(91, Application.loadedLevel);
		Assert.Equal(5, PlayerPrefs.GetInt("tablica"));
		Assert.Equal(1, PlayerPrefs.GetInt("tablica3"));
	}
}
