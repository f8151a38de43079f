/*
 * Checks the menu, score, pause and level-select scripts through their GUI buttons and touches.
 * Each test puts one menu script on an object in a scene at a chosen index and adds empty scenes
 * for every index a button can load, so each load can be read from Application.loadedLevel.
 * Buttons are clicked by their text. Touches land at fixed screen points over GUITexture insets.
 * PlayerPrefs records and level progress are set between declaring a scene and playing it, so the
 * scripts see them when they start.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>Empty scenes for every index a menu can load.</summary>
	static readonly string Targets = string.Concat(new[] { 0, 1, 3, 4, 5, 6, 7, 14, 21, 22, 25, 28, 30, 33, 37, 39 }.Select(n => "scene " + n + " S" + n + "\n"));

	/// <summary>Plays a scene of the menu alone at the given index, with saved records if asked.</summary>
	void Menu(string menu, int index, bool records = false)
	{
		// The first Play only declares the scenes. The records are set before the second Play
		// starts the menu, so the menu reads them at its start.
		Play(Targets + "scene " + index + " Menu\nobject Menu : " + menu);
		if (records)
		{
			PlayerPrefs.SetInt("tablica", 7);
			PlayerPrefs.SetInt("tablica2", 5);
			PlayerPrefs.SetInt("tablica3", 3);
			PlayerPrefs.SetInt("tablica4", 2);
		}
		Play("play " + index + "\nframe");
	}

	void Click(string text, int loads)
	{
		// Clicks a button by its text and runs one frame, then checks which level is loaded. An
		// index that stays the same means the button loaded nothing.
		Play("click " + text + "\nframe");
		Assert.Equal(loads, Application.loadedLevel);
	}

	int Loads(int index)
	{
		// Counts output lines that begin with "level" and the index. The Restart check expects
		// two: the first play and the reload.
		return output.Count(line => line.StartsWith("level " + index + " "));
	}

	[Fact]
	public void ScoresShowTheTouchesAndBothBoxCounts()
	{
		Play("scene 1 Level\nobject Character : Scores scor=3 yashikov=2 yashikKamen=4\nplay 1\nframe");
		// The box count is the sum of both crate fields: 2 plain plus 4 stone gives 6.
		Assert.Equal(new[] { "Touch ball: 3", "box: 6" }, EngineHost.Shown);
	}

	[Theory]
	[InlineData("MenuLevel1", 1)] [InlineData("MenuLevel2", 4)] [InlineData("MenuLevel3", 5)]
	[InlineData("MenuLevel4", 6)] [InlineData("MenuLevel5", 7)] [InlineData("MenuLevel6", 14)]
	[InlineData("MenuLevel1_7", 22)] [InlineData("MenuLevel2_8", 25)] [InlineData("MenuLevel3_9", 28)]
	[InlineData("MenuLevel4_10", 30)] [InlineData("MenuLevel5_11", 33)] [InlineData("MenuLevel6_12", 37)]
	public void InLevelMenuPausesTwiceAndRestartsOrSelectsUnpaused(string menu, int level)
	{
		Menu(menu, level);
		// Each Paused click toggles timeScale between 0 and 1.
		Click("Paused", level);
		Assert.Equal(0, Time.timeScale);
		Click("Paused", level);
		Assert.Equal(1, Time.timeScale);
		Click("Paused", level);
		// Restart is clicked while paused. It reloads the same index and sets timeScale back to 1,
		// because timeScale is kept across loads.
		Click("Restart", level);
		Assert.Equal(2, Loads(level));
		Assert.Equal(1, Time.timeScale);
		Click("Paused", level);
		// Select level goes to the first level-select page, index 3, again from a paused state.
		Click("Select level", 3);
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData("MenuScor1", 4, 5)] [InlineData("MenuScor2", 5, 5)] [InlineData("MenuScor3", 6, 5)]
	[InlineData("MenuScor4", 7, 7)] [InlineData("MenuScor5", 14, 5)] [InlineData("MenuScor6", 22, 7)]
	[InlineData("MenuScor1_7", 25, 5)] [InlineData("MenuScor2_8", 28, 5)] [InlineData("MenuScor3_9", 30, 5)]
	[InlineData("MenuScor4_10", 33, 5)] [InlineData("MenuScor5_11", 37, 5)] [InlineData("MenuScor6_12", 39, 5)]
	public void WinScreenShowsTheRecordsAndGoesOn(string menu, int next, int boxes)
	{
		Menu(menu, 9, true);
		// With records 7, 5, 3 and 2 under tablica to tablica4, most win screens show 5 boxes
		// (tablica2). MenuScor4 and MenuScor6 show 7, which is tablica2 plus tablica4.
		Assert.Equal(new[] { "You win!", "Next level?", "Select level", "Exit", "Record Touch the ball: 7", "Boxes destroyed: " + boxes, "Touch ball: 3" }, EngineHost.Shown);
		// Exit quits but loads no level, so index 9 stays.
		Click("Exit", 9);
		Assert.True(EngineHost.Quitted);
		Click("Next level?", next);
		// Next level? left the menu scene, so it is played again before the next button is tried.
		Play("play 9\nframe");
		Click("Select level", 3);
	}

	[Theory]
	[InlineData("Menu5_lvl4_10", 30)] [InlineData("Menu5_lvl5", 7)] [InlineData("Menu5_lvl5_11", 33)]
	[InlineData("Menu5_lvl6", 14)] [InlineData("Menu5_lvl6_12", 37)]
	public void GameOverScreenShowsTheRecordsAndRestarts(string menu, int level)
	{
		Menu(menu, 40, true);
		// Every game-over screen shows 7 boxes, which is tablica2 plus tablica4 (5 + 2).
		Assert.Equal(new[] { "Game over!", "Restart?", "Select level", "Exit", "Record Touch the ball: 7", "Boxes destroyed: 7", "Touch ball: 3" }, EngineHost.Shown);
		Click("Exit", 40);
		Assert.True(EngineHost.Quitted);
		Click("Restart?", level);
		Play("play 40\nframe");
		Click("Select level", 3);
	}

	[Fact]
	public void FinishScreenStartsAgainOrQuits()
	{
		Menu("MenuLevel7_finish", 39);
		Click("Exit", 39);
		Assert.True(EngineHost.Quitted);
		// On this screen Chose level loads page 3 and New game? loads index 0.
		Click("Chose level", 3);
		Play("play 39\nframe");
		Click("New game?", 0);
	}

	[Fact]
	public void PauserKeyPStopsAndStartsTime()
	{
		Menu("Pauser", 1);
		// A key lasts one frame, so the second frame does not toggle the pause back. timeScale
		// stays at 0.
		Play("key P\nframe\nframe");
		Assert.Equal(0, Time.timeScale);
		Play("key P\nframe");
		Assert.Equal(1, Time.timeScale);
	}

	/// <summary>
	/// Every level progress key. The lock theory sets all but one of them to 99.
	/// </summary>
	static readonly string[] Progress = { "ur1", "ur2", "ur3", "ur4", "ur5", "ur6", "ur7", "ur8", "ur9", "ur10", "ur11", "ur12" };

	/// <summary>A level-select page with buttons B1 to B7 at x 100 to 700 and every lock overlay.</summary>
	void Select(string menu, int index, string last, params string[] progress)
	{
		// Buttons B1 to B6 are bound to level1 to level6 and B7 to the field named by last. Each
		// has a 50-wide inset starting at x = 100 × i. The overlays lvl2destroy to lvl13destroy
		// cover every lock either page can remove.
		Play(Targets + "scene " + index + " Select\nobject Menu : " + menu +
			" level1=B1 level2=B2 level3=B3 level4=B4 level5=B5 level6=B6 " + last + "=B7\n" +
			string.Concat(Enumerable.Range(1, 7).Select(i => "object B" + i + " : GUITexture pixelInset=" + 100 * i + ",0,50,50\n")) +
			string.Concat(Enumerable.Range(2, 12).Select(i => "object lvl" + i + "destroy\n")));
		// Progress comes as key and value pairs. For example, "ur1", "6" sets ur1 to 6.
		for (int i = 0; i < progress.Length; i += 2) PlayerPrefs.SetInt(progress[i], int.Parse(progress[i + 1]));
		Play("play " + index + "\nframe");
	}

	void Touch(int button, int loads, string phase = "")
	{
		// The touch lands at x = 100 × button + 10 and y = 10, inside that button's inset. With no
		// phase word the harness's default phase is used.
		Play("touch " + (100 * button + 10) + " 10 " + phase + "\nframe");
		Assert.Equal(loads, Application.loadedLevel);
	}

	[Fact]
	public void FirstPageOpensWonLevelsAndTurnsThePage()
	{
		// ur1 = 6 opens level 2's overlay. Level 3's overlay stays because ur2 is unset.
		Select("MenuUroven", 3, "levelnext_12", "ur1", "6");
		Assert.Null(EngineHost.Named("lvl2destroy"));
		Assert.NotNull(EngineHost.Named("lvl3destroy"));
		// Button 3 is still locked, so the page stays at 3. Button 2 loads level index 4.
		Touch(3, 3);
		Touch(2, 4);
		Play("play 3\nframe");
		Touch(1, 1);
		Play("play 3\nframe");
		// B7 is bound to levelnext_12 and turns to the second page, index 21.
		Touch(7, 21);
		Play("play 3\nframe");
		Click("Exit", 3);
		Assert.True(EngineHost.Quitted);
		Click("Main menu", 0);
	}

	[Fact]
	public void SecondPageOpensLevel7OnLevel6sProgressAndGoesBack()
	{
		// ur5 = 8 leaves the level 7 lock on the second page in place, and button 1 loads nothing.
		Select("MenuUroven_6_12", 21, "level7", "ur5", "8");
		Assert.NotNull(EngineHost.Named("lvl7destroy"));
		Touch(1, 21);
		// The lock is checked again in a later frame. Raising ur6 to 16 removes the overlay
		// without reloading the page.
		PlayerPrefs.SetInt("ur6", 16);
		Play("frame");
		Assert.Null(EngineHost.Named("lvl7destroy"));
		Touch(1, 22);
		Play("play 21\nframe");
		// On this page B7 is bound to level7 and leads back to the first page, index 3.
		Touch(7, 3);
		Play("play 21\nframe");
		Click("Main menu", 0);
	}

	[Theory]
	[InlineData("MenuUroven", "ur1", 5, 2, 4)] [InlineData("MenuUroven", "ur2", 7, 3, 5)]
	[InlineData("MenuUroven", "ur3", 9, 4, 6)] [InlineData("MenuUroven", "ur4", 11, 5, 7)]
	[InlineData("MenuUroven", "ur5", 7, 6, 14)] [InlineData("MenuUroven_6_12", "ur6", 15, 7, 22)]
	[InlineData("MenuUroven_6_12", "ur7", 3, 8, 25)] [InlineData("MenuUroven_6_12", "ur8", 9, 9, 28)]
	[InlineData("MenuUroven_6_12", "ur9", 2, 10, 30)] [InlineData("MenuUroven_6_12", "ur10", 5, 11, 33)]
	[InlineData("MenuUroven_6_12", "ur11", 3, 12, 37)]
	public void LockStaysAtItsCountAndOpensOnePast(string menu, string key, int count, int level, int loads)
	{
		// Levels 1 to 6 sit on page 3 under buttons 1 to 6. Later levels sit on page 21 under
		// button level − 6. For example, level 8 uses button 2 there.
		int page = menu == "MenuUroven" ? 3 : 21, button = menu == "MenuUroven" ? level : level - 6;
		// Every other key is set to 99, so only the tested key can keep the lock. The count given
		// is the highest value that still keeps it: for example, ur6 at 15 keeps level 7 locked.
		Select(menu, page, menu == "MenuUroven" ? "levelnext_12" : "level7", Progress.SelectMany(k => new[] { k, k == key ? count.ToString() : "99" }).ToArray());
		Assert.NotNull(EngineHost.Named("lvl" + level + "destroy"));
		Touch(button, page);
		// One past the count opens the lock in the next frame.
		PlayerPrefs.SetInt(key, count + 1);
		Play("frame");
		Assert.Null(EngineHost.Named("lvl" + level + "destroy"));
		// A touch in the Moved phase loads nothing even on an open button. The default-phase touch
		// that follows loads the level.
		Touch(button, page, "Moved");
		Touch(button, loads);
	}

	[Fact]
	public void Level1LoadsOnATouchInAnyPhase()
	{
		Select("MenuUroven", 3, "levelnext_12");
		// Level 1 has no lock, and its button loads on a touch in the Ended phase too.
		Touch(1, 1, "Ended");
	}
}
