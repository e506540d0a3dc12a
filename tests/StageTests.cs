/*
 * Plays single stages through Host commands and checks the power meters and launch, pain from
 * impacts and the part flashes it causes, the round countdown, the exit and fail triggers, and the
 * records saved per stage. Launched(s) opens stage s and clicks jumper after the three-second
 * intro. The hit, enter and SendMessage calls deliver impacts and trigger entries directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 1 to 4: the power meter and launch, pain, the countdown, the triggers and results.</summary>
public class StageTests : Play
{
	[Fact]
	public void IdleAfterThreeSecondsThenSetHeightAndSetFwdFreezeTheMetersAndJumperLaunches()
	{
		// For 2.9 s only the intro runs, and at 3 s the jumper button, meters and main camera
		// appear. setHeight freezes fwdPower and setFwd freezes upPower, so both keep their values
		// through later waits.
		Stage(1);
		Do("wait 2.9");
		Assert.False(Get<dfButton>("jumper").IsVisible);
		Do("wait 0.1");
		Assert.True(Get<dfButton>("jumper").IsVisible && Get<dfSlider>("upSlider").IsVisible);
		Assert.True(Obj("mainCam").activeSelf && Obj("redGrid").activeSelf && !Obj("startCam").activeSelf);
		Do("click setHeight");
		float frozen = Thrower.fwdPower;
		Do("wait 1");
		Assert.Equal(frozen, Thrower.fwdPower);
		Assert.Equal(frozen, Get<dfSlider>("leftSlider").Value);
		Assert.NotEqual(150f, Thrower.upPower);
		Do("click setFwd");
		float height = Thrower.upPower;
		Do("wait 1");
		Assert.Equal((frozen, height), (Thrower.fwdPower, Thrower.upPower));
		Assert.Equal(height, Get<dfSlider>("upSlider").Value);
		Do("click jumper");
		Assert.True(Obj("fallGuy").activeSelf);
		Assert.False(Obj("IntroGuyBody").activeSelf);
		var velocity = Get<Rigidbody>("fallGuyRoot").velocity;
		// The launch velocity takes upPower as y and the negated fwdPower as z, so a frozen
		// fwdPower of 3000 gives z = -3000.
		Assert.Equal((0f, height, -frozen), (velocity.x, velocity.y, velocity.z));
		Assert.True(Get<stageManager>("GameManager").started);
	}

	[Fact]
	public void MeterTurnsAt5500AndAt0()
	{
		Stage(1);
		// One frame from either bound is enough to turn the meter: 5499 turns it down and 1 turns
		// it up.
		Thrower.fwdPower = 5499;
		Frame();
		Assert.True(Thrower.down && !Thrower.up);
		Thrower.fwdPower = 1;
		Frame();
		Assert.True(Thrower.up && !Thrower.down);
	}

	[Fact]
	public void ImpactAddsItsSpeedToPainAndFlashesThePartForHalfASecond()
	{
		Launched(1);
		// A hit of speed 20 adds 20 pain and shows it on three labels. It also spawns a hit
		// effect, plays smack and turns the Head's material yellow for 0.5 s.
		Do("hit Head 20");
		Assert.Equal(20, ThrowScript.pain);
		Assert.Equal(new[] { "20", "20", "20" }, new[] { "painCounter", "painGO_Counter", "painWIN_Counter" }.Select(n => Get<dfLabel>(n).Text));
		Assert.NotNull(GameObject.Find("hit(Clone)"));
		Assert.Contains("sound: smack", Output);
		var body = Get<PainManager>("Body");
		Assert.Equal(Color.yellow, body.renderer.materials[0].color);
		Do("wait 0.5");
		Assert.False(body.headIsOn);
		Assert.Equal(Color.white, body.renderer.materials[0].color);
	}

	[Fact]
	public void EachPartFlashesItsOwnMaterial()
	{
		Launched(1);
		// The order of parts matches material indices 0 to 7, so a hit on parts[i] turns only
		// materials[i] yellow. The next material is checked to stay white, and the wait lets each
		// flash end.
		var parts = new[] { "Head", "LegR", "Chest", "ThigeL", "LegL", "ArmL", "ThigeR", "ArmR" };
		var materials = Get<Renderer>("Body").materials;
		for (int i = 0; i < parts.Length; i++)
		{
			Do("hit " + parts[i] + " 10");
			Assert.Equal(Color.yellow, materials[i].color);
			Assert.Equal(Color.white, materials[(i + 1) % parts.Length].color);
			Do("wait 0.5");
		}
	}

	[Fact]
	public void ImpactAtOrUnderForceHitAddsNothing()
	{
		Launched(1);
		// A speed of 7 is at or below the force threshold, so no pain, effect or sound follows.
		Do("hit Head 7");
		Assert.Equal(0, ThrowScript.pain);
		Assert.Null(GameObject.Find("hit(Clone)"));
		Assert.DoesNotContain("sound: smack", Output);
	}

	[Fact]
	public void CountdownStartsAtLaunchAndPainAtTheGoalWins()
	{
		Stage(1);
		Do("wait 3");
		var timer = Get<stageManager>("GameManager");
		// Before launch the timer holds 10 and the labels show the goal of 20. Five seconds after
		// launch the start label has faded out.
		Assert.Equal(10, timer.roundTimer);
		Assert.Equal("Reach 20 Pain Or More", Get<dfLabel>("startLabel").Text);
		Assert.Equal("20", Get<dfLabel>("goalCounter").Text);
		Assert.Equal("20", Get<dfLabel>("goalCounter2").Text);
		Assert.False(Get<dfPanel>("startPanel").IsVisible);
		Do("click jumper", "wait 5");
		Assert.Equal(0, Get<dfLabel>("startLabel").Opacity);
		Assert.Equal("4", Get<dfLabel>("timerCounter").Text);
		Do("hit Head 20", "wait 5");
		Assert.True(Thrower.goalReached);
		Assert.True(Get<dfPanel>("winPanel").IsVisible);
		Assert.Contains("sound: win", Output);
	}

	[Fact]
	public void PainUnderTheGoalFailsAndSkipLevelEndsTheTimer()
	{
		Launched(1);
		// 19.9 pain stays under the goal of 20, so ending the timer with skipLevel counts as
		// failure.
		Do("hit Head 19.9", "click skipLevel", "wait 0.1");
		Assert.True(Thrower.hasFailed);
		Assert.True(Get<dfPanel>("goPanel").IsVisible);
		Assert.Contains("sound: gameOver", Output);
	}

	[Fact]
	public void ExitWinsAndSavesTheRecordUnderTheStagesKey()
	{
		Launched(7);
		// Pain of 30.5 is saved for stage 7 as the whole number 30 under stageScore7. It beats no
		// earlier record, so the new-record sprite shows.
		Do("hit Chest 30.5", "enter exit fallGuyRoot");
		Assert.True(Thrower.goalReached);
		Assert.True(Get<Rigidbody>("fallGuyRoot").isKinematic);
		Assert.Equal(30, PlayerPrefs.GetInt("stageScore7"));
		Assert.Equal("30", Get<dfLabel>("HighScore_Counter").Text);
		Assert.True(Get<dfTextureSprite>("newrecordSprite").IsVisible);
		Assert.Equal("Level 7 Complete", Get<dfLabel>("levelLabel").Text);
		Assert.Contains("sound: win", Output);
		Do("wait 2");
		Assert.Equal(1, Get<dfPanel>("winPanel").Opacity);
	}

	[Fact]
	public void FailTriggerLosesAndAsksForTheChartboostAd()
	{
		Launched(1);
		// Failing makes the ragdoll kinematic, shows the game-over panel fully opaque after 2 s
		// and logs one Chartboost interstitial.
		Do("enter fail fallGuyRoot", "wait 2");
		Assert.True(Thrower.hasFailed);
		Assert.True(Get<Rigidbody>("fallGuyRoot").isKinematic);
		Assert.True(Get<dfPanel>("goPanel").IsVisible);
		Assert.Equal(1, Get<dfPanel>("goPanel").Opacity);
		Assert.Contains("sound: lose", Output);
		Assert.Contains("Chartboost: interstitial shown", Output);
	}

	[Fact]
	public void EachStageReadsAndSavesItsOwnRecord()
	{
		// For each s, a record of 5 stored under stageScore plus s shows after a frame. Pain 6,
		// sent straight through reachedGoal, then replaces it.
		for (int s = 1; s <= 20; s++)
		{
			Engine.Reset();
			PlayerPrefs.SetInt("stageScore" + s, 5);
			Stage(s);
			Frame();
			Assert.Equal("5", Get<dfLabel>("HighScore_Counter").Text);
			ThrowScript.pain = 6;
			Obj("GameManager").SendMessage("reachedGoal");
			Assert.Equal(6, PlayerPrefs.GetInt("stageScore" + s));
		}
	}

	[Fact]
	public void OnlyAStrictlyHigherPainSavesARecord()
	{
		// Pain equal to the stored record of 20 still wins, but the record stays 20 and the sprite
		// stays hidden.
		PlayerPrefs.SetInt("stageScore1", 20);
		Launched(1);
		Do("hit Head 20", "enter exit fallGuyRoot");
		Assert.True(Thrower.goalReached);
		Assert.Equal(20, PlayerPrefs.GetInt("stageScore1"));
		Assert.False(Get<dfTextureSprite>("newrecordSprite").IsVisible);
	}

	[Fact]
	public void ExitIsIgnoredAfterAFailureAndFailAfterTheExit()
	{
		Launched(1);
		var player = Get<Collider>("fallGuyRoot");
		Do("enter fail fallGuyRoot");
		// SendMessage enters the second trigger directly with the ragdoll's collider.
		Obj("exit").SendMessage("OnTriggerEnter", player);
		Assert.False(Thrower.goalReached);

		Engine.Reset();
		Launched(1);
		player = Get<Collider>("fallGuyRoot");
		Do("enter exit fallGuyRoot");
		Obj("fail").SendMessage("OnTriggerEnter", player);
		Assert.False(Thrower.hasFailed);
	}

	[Fact]
	public void ReachedGoalAndFailedEachActOnce()
	{
		Launched(1);
		var manager = Obj("GameManager");
		ThrowScript.pain = 10;
		// Only the first reachedGoal saves, so its pain of 10 stays although the second call
		// brings 50. Likewise, failed shows one ad for two calls.
		manager.SendMessage("reachedGoal");
		ThrowScript.pain = 50;
		manager.SendMessage("reachedGoal");
		Assert.Equal(10, PlayerPrefs.GetInt("stageScore1"));

		Engine.Reset();
		Launched(1);
		Obj("GameManager").SendMessage("failed");
		Obj("GameManager").SendMessage("failed");
		Assert.Equal(1, Count("Chartboost: interstitial shown"));
	}
}
