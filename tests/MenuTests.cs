/*
 * Drives the main menu through Host commands and checks four things: the saved progress pref
 * stageIs, which of the twenty stage buttons are enabled, which scene each button or key loads,
 * and the cross-promotion links for each store. It also checks the prefSet wipe. Scene 1 is the
 * menu and stage s is scene s+1, so loadedLevel shows where each click went.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 5 to 7: progress and the menu, navigation, cross-promotion.</summary>
public class MenuTests : Play
{
	/// <summary>
	/// Button i sits at index i-1, and the array always has 20 entries, read from stage_1x1 to
	/// stage_1x20.
	/// </summary>
	static bool[] Enabled() => Enumerable.Range(1, 20).Select(i => Get<dfButton>("stage_1x" + i).IsEnabled).ToArray();

	[Fact]
	public void EnteredStagesUnlockTheirMenuButtonsAndLockedOnesTakeNoClick()
	{
		Host.Start(null);
		Assert.All(Enabled(), Assert.False);
		Do("click stage_1x1");
		Assert.Equal(1, Application.loadedLevel);
		Do("click mainGame", "click next", "click mainMenu");
		Assert.Equal(2, PlayerPrefs.GetInt("stageIs"));
		Assert.Equal(new[] { true, true, false }, Enabled().Take(3));
		Do("click stage_1x3");
		Assert.Equal(1, Application.loadedLevel);
		Do("click stage_1x2");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void EachStageRaisesStageIsToItselfButNeverLowersIt()
	{
		// stageIs starts one below each stage, so entering stage s must raise it to exactly s. The
		// last case starts above the stage to show the higher value is kept.
		for (int s = 1; s <= 20; s++)
		{
			Engine.Reset();
			PlayerPrefs.SetInt("stageIs", s - 1);
			Stage(s);
			Assert.Equal(s, PlayerPrefs.GetInt("stageIs"));
		}
		Engine.Reset();
		PlayerPrefs.SetInt("stageIs", 5);
		Stage(2);
		Assert.Equal(5, PlayerPrefs.GetInt("stageIs"));
	}

	[Fact]
	public void ButtonIUnlocksAtStageIsIPlusOne()
	{
		// k runs from 0, where no button is enabled, to 20, where all are. With k = 3 the expected
		// list begins true, true, true, false.
		for (int k = 0; k <= 20; k++)
		{
			Engine.Reset();
			PlayerPrefs.SetInt("stageIs", k);
			Host.Start(null);
			Assert.Equal(Enumerable.Range(1, 20).Select(i => i <= k), Enabled());
		}
	}

	[Fact]
	public void PrefSetWipesEveryPrefOnce()
	{
		Host.Start("google");
		PlayerPrefs.SetInt("stageIs", 4);
		// prefSet is acted on in the next frame. Afterwards stageIs reads 0, the store string
		// saved by Host.Start is cleared and the flag is false again.
		Get<stages>("Menu").prefSet = true;
		Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("stageIs"));
		Assert.Equal("", PlayerPrefs.GetString("appstore"));
		Assert.False(Get<stages>("Menu").prefSet);
	}

	[Fact]
	public void NavigationLoadsItsScenes()
	{
		Stage(3);
		// From stage 3 (scene 4) each step starts where the last one left off. restart reloads 4,
		// next and the N key each move one scene on, the two menu buttons go to scene 1 and
		// mainGame goes to scene 2.
		foreach (var (command, level) in new[] { ("click restart", 4), ("click next", 5), ("key N", 6), ("click mainMenu_WIN", 1), ("click mainGame", 2), ("click mainMenu", 1) })
		{
			Do(command);
			Assert.Equal(level, Application.loadedLevel);
		}
		// With stageIs at 20 every button is enabled, so button n must load scene n+1.
		PlayerPrefs.SetInt("stageIs", 20);
		for (int n = 1; n <= 20; n++)
		{
			Do("click mainMenu", "click stage_1x" + n);
			Assert.Equal(n + 1, Application.loadedLevel);
		}
		Do("click quit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void TheLastStagesNextGoesToTheMenu()
	{
		Stage(20);
		// Stage 20 has no following stage, so next returns to the menu scene.
		Do("click next");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Theory]
	[InlineData("google", "POP_THE_FRUIT_GOOGLE", "GALAXY_CLASH_GOOGLE", "market://")]
	[InlineData("amazon", "POP_THE_FRUIT_AMAZON", "GALAXY_CLASH_AMAZON", "POCKET_POKER_AMAZON")]
	[InlineData("ios", "itms://", "itms://", "itms://")]
	public void CrossPromotionOpensTheLinkOfTheSavedStore(string store, string fruit, string galaxy, string poker)
	{
		Host.Start(store);
		Do("click popTheFruit", "click galaxyClash", "click pocketPocker");
		// Only lines starting with "open URL: " count, and they come in click order: fruit,
		// galaxy, then poker.
		var links = Output.Split('\n').Where(l => l.StartsWith("open URL: ")).ToArray();
		Assert.Equal(3, links.Length);
		Assert.Contains(fruit, links[0]);
		Assert.Contains(galaxy, links[1]);
		Assert.Contains(poker, links[2]);
	}

	[Fact]
	public void CrossPromotionOpensNothingWithoutOneOfTheThreeStores()
	{
		// null and noAds each start afresh, and the check after the loop covers the output of both
		// runs.
		foreach (var store in new[] { null, "noAds" })
		{
			Engine.Reset();
			Host.Start(store);
			Do("click popTheFruit", "click galaxyClash", "click pocketPocker");
		}
		Assert.DoesNotContain("open URL", Output);
	}
}
