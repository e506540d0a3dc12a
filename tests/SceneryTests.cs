/*
 * Checks a stage's camera triggers, moving scenery, fade panel, camera follow, moving platform and
 * car colours. It does this by waiting simulated seconds and then reading transforms, animator
 * triggers and panel opacity.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 8 and 9: the cameras and the scenery.</summary>
public class SceneryTests : Play
{
	[Fact]
	public void CamerasSetTheTriggerOfTheirStageFlag()
	{
		Stage(3);
		Assert.Equal(new[] { "Cam3" }, Get<Animator>("startCam").triggers);
		Do("wait 3");
		Assert.Equal(new[] { "Cam3" }, Get<Animator>("mainCam").triggers);
		Assert.Contains("Idle", Get<Animator>("IntroGuyBody").triggers);
	}

	[Fact]
	public void SceneryMovesFollowsPlaysAndFades()
	{
		Stage(1);
		Do("wait 1");
		Assert.Equal(-10, Get<Transform>("car").position.x, 2);
		Assert.Equal(-5, Get<Transform>("mover").position.x, 2);
		Assert.Equal(0, Get<dfPanel>("fadePanel").Opacity, 3);
		Do("click panelOn", "wait 2");
		Assert.Equal(1, Get<dfPanel>("fadePanel").Opacity);
		Assert.False(Obj("mover").activeSelf);

		var z = Get<Transform>("mainCam").position.z;
		Get<Transform>("fallGuyRoot").position = new Vector3(0, 0, -60);
		Frame();
		// One frame moves the camera a twelfth of the way to the ragdoll's z. From z = -12 it
		// reaches -12 + (-48)/12 = -16.
		Assert.Equal(z + (-60 - z) / 12, Get<Transform>("mainCam").position.z, 3);

		Do("wait 2");
		Assert.InRange(Get<Transform>("car").position.x, -1, 0);
		var cars = Get<carRandomiser>("cars");
		Assert.All(cars.carMats, m => Assert.Contains(m.color, cars.colors));

		Do("enter f1Sound F1");
		Assert.Contains("sound: f1", Output);
	}

	[Fact]
	public void PlatformTurnsAtEachEnd()
	{
		Stage(1);
		var platform = Get<platformScript>("platform");
		// After 1.1 s the platform is rising just above its low end. Two seconds later it has
		// turned and sits near y 3.
		Do("wait 1.1");
		Assert.True(platform.elevating);
		Assert.InRange(platform.transform.position.y, -3, -2.6f);
		Do("wait 2");
		Assert.False(platform.elevating);
		Assert.InRange(platform.transform.position.y, 2.6f, 3);
	}

	[Fact]
	public void ATrainThatIsNoCarChangesNoColour()
	{
		Stage(1);
		Get<train>("car").isCar = false;
		Do("wait 5.1");
		// With isCar off the car still moves, but every material stays white.
		Assert.InRange(Get<Transform>("car").position.x, -1.5f, 0);
		Assert.All(Get<carRandomiser>("cars").carMats, m => Assert.Equal(Color.white, m.color));
	}

	[Fact]
	public void SimpleMoveTurnsOffAgainAfterItIsTurnedBackOn()
	{
		Stage(1);
		Do("wait 3");
		Assert.False(Obj("mover").activeSelf);
		Obj("mover").SetActive(true);
		// mover turns off three seconds after it is activated again: it is still on at 2.9 s and
		// off at 3 s.
		Do("wait 2.9");
		Assert.True(Obj("mover").activeSelf);
		Do("wait 0.1");
		Assert.False(Obj("mover").activeSelf);
	}
}
