/*
 * xUnit tests that build a fresh scene for each test, act through Touch, Play and SendMessage, and
 * check the resulting objects, Time and logged text. The constructor sends Console output to a
 * StringWriter before Build, so everything Debug.Log writes can be searched in log. ShowPrompt
 * drowns the vehicle up to the try-again prompt and returns its Counter. Build resets only some
 * statics, so vehicleArray values set in one test remain for later ones.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Level;
using static UnityEngine.GameObject;
using static Xunit.Assert;
public class LevelTests
{
	/// <summary>
	/// Collects everything Debug.Log prints during one test.
	/// </summary>
	StringWriter log = new();
	public LevelTests()
	{
		Console.SetOut(log);
		Build();
	}
	static GameObject ShowPrompt()
	{
		Touch("Water");
		// 1.5 s is past the 0.9 s at which the prompt is still hidden.
		Play(1.5f);
		return Find("Counter");
	}
	[Fact]
	public void WaterSplashesAndShowsThePromptOnlyASecondLater()
	{
		Find("QuadBike01").transform.position = new(3, 0, 4);
		Touch("Water");
		Null(SmoothFollow.target);
		Null(Find("CarAudio"));
		// A truck at (3, 0, 4) over water at y = -5 should give a splash at (3, -4, 4), keeping
		// the truck's x and z.
		Equal(new Vector3(3, -4, 4), Find("Splash").transform.position);
		Contains("Sound: Splash", log.ToString());
		Play(.9f);
		// Counter sits under the hidden prompt, so Find misses it until the prompt shows.
		Null(Find("Counter"));
	}
	[Fact]
	public void PromptRemovesTheWreckAndCountsDownFromFour()
	{
		GameObject counter = ShowPrompt();
		Null(Find("QuadBike01"));
		Equal(new Vector3(100, 100, 1), counter.transform.localScale);
		True(counter.GetComponent<Animation>().isPlaying);
		Equal("4", counter.GetComponent<UILabel>().text);
	}
	[Fact]
	public void TryAgainSpawnsTheChosenVehicleWithThePlayersWheelsColourAndNitro()
	{
		// Vehicle 3 uses vehicleArray[2], and choices of 2 should pick Wheels[1] and ColorsArr[1].
		VehicleManager.vehicleArray[2].currentWheel = VehicleManager.vehicleArray[2].currentColor = 2;
		Find("RespawnPoint").transform.position = new(5, 1, 5);
		UserPrefs.currentVehicle = 3;
		ShowPrompt();
		Find("btnTryAgain").SendMessage("OnClick");
		Null(Find("Counter"));
		Play(.6f);
		VehicleManager manager = GameObject.FindObjectOfType<VehicleManager>();
		GameObject nitro = Find("btnNitro");
		Equal("QuadBike03", SmoothFollow.target.root.name);
		Equal("EmptyBody", SmoothFollow.target.name);
		Equal(new Vector3(5, 1, 5), SmoothFollow.target.position);
		Same(manager.Wheels[1], Find("Wheel").renderer.material.mainTexture);
		Equal(manager.ColorsArr[1], Find("Truck Body").renderer.materials[1].color);
		True(nitro.collider.enabled);
		Equal(new Vector3(33, 82, 1), nitro.GetComponent<SteerNew>().boostSprite.transform.localScale);
	}
	[Fact]
	public void CountdownFailsTheLevelOnlyOnceTimePassesItsEnd()
	{
		GameObject counter = ShowPrompt();
		Play(4);
		// After 4 s the label reads 0 but the level has not failed yet; that needs one more
		// second.
		Equal("0", counter.GetComponent<UILabel>().text);
		DoesNotContain("CRASHED", log.ToString());
		Play(1);
		Contains("State: CRASHED, sound: LEVELFAILSOUND\nDesign event: LevelFail::Episode1::Level1", log.ToString());
		False(counter.activeInHierarchy);
		False(counter.GetComponent<Animation>().isPlaying);
	}
	[Fact]
	public void FirstFourTutorialTriggersShowTheirPromptAndPause()
	{
		for (int i = 1; i <= 4; i++)
		{
			Touch("col" + i);
			NotNull(Find("Instruction" + i));
			// Each of these triggers pauses the game.
			Equal(0, Time.timeScale);
			// The logged event names the next instruction, i + 1.
			Contains("Tutorial::Intruction" + (i + 1), log.ToString());
		}
		NotNull(Find("Hurdle"));
	}
	[Fact]
	public void LastTutorialTriggerPlacesTheBodyWithoutPausingAndFiresOnce()
	{
		GameObject body = Find("QuadBike01");
		// The body is expected to move to col5's position.
		Find("col5").transform.position = new(9, 0, 0);
		Touch("col5");
		NotNull(Find("Instruction5"));
		Equal(1, Time.timeScale);
		False(Find("col5").collider.enabled);
		True(body.rigidbody.isKinematic);
		Equal(new Vector3(0, 90, 0), body.transform.eulerAngles);
		Equal(new Vector3(9, 0, 0), body.transform.position);
		True(SmoothFollow.defaultView);
	}
	[Fact]
	public void OnlyTheTruckBodyTriggersAndNoSoundPlaysWithSoundOff()
	{
		// A collider other than Truck Body's must trigger nothing, so the camera target survives
		// and time keeps running.
		Find("col1").SendMessage("OnTriggerEnter", Find("btnNitro").collider);
		Find("Water").SendMessage("OnTriggerEnter", Find("btnNitro").collider);
		NotNull(SmoothFollow.target);
		Equal(1, Time.timeScale);
		UserPrefs.isSound = false;
		Touch("Water");
		DoesNotContain("Sound:", log.ToString());
	}
}
