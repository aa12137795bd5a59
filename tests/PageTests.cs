/*
 * Checks page behaviour driven by saved strings and timers: unlock-all buttons that hide when
 * shown, level buttons enabled per character, passengers walking for a chosen level, the train's
 * timed rebind and trigger sound, and a sign placed for a 4:3 screen.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PageTests : SceneTest
{
	// Shows the button again, as its page does; true when it stays.
	private static bool StaysOnEnable(Checkunlockallbuttonstatus button)
	{
		button.gameObject.SetActive(false);
		button.gameObject.SetActive(true);
		return button.gameObject.activeSelf;
	}

	[Fact]
	public void UnlockAllButtonHidesAtFifteenTrainsOrTwentySevenLevels()
	{
		Start();
		Checkunlockallbuttonstatus trains = Scene.Upgrade.Unlockalltrainsbutton, levels = Scene.Levels.Unlockalllevelsbutton;
		Assert.True(StaysOnEnable(trains));
		Assert.True(StaysOnEnable(levels));

		// Hiding counts only '1' characters, not length. 14 ones among 17 characters, or 26 among
		// 28, keep the buttons; 15 or 27 ones behind a leading other character hide them.
		PlayerPrefs.SetString(Upgradepage.AlltrainsStatus, new string('1', 14) + "0x2");
		PlayerPrefs.SetString(Upgradepage.Totallevelsunlocked, new string('1', 26) + "0a");
		Assert.True(StaysOnEnable(trains));
		Assert.True(StaysOnEnable(levels));

		PlayerPrefs.SetString(Upgradepage.AlltrainsStatus, "0" + new string('1', 15));
		PlayerPrefs.SetString(Upgradepage.Totallevelsunlocked, "x" + new string('1', 27));
		Assert.False(StaysOnEnable(trains));
		Assert.False(StaysOnEnable(levels));

		// With the Noads type the trains button stays shown even though 15 ones are saved.
		trains._buytyepe = Checkunlockallbuttonstatus.Buytype.Noads;
		Assert.True(StaysOnEnable(trains));
	}

	[Fact]
	public void LevelButtonIsUsableOnlyWhenItsCharacterIsOne()
	{
		Start();
		// "10" enables the first of three level buttons. The second holds '0' and the third has no
		// character, so both stay disabled.
		PlayerPrefs.SetString(Upgradepage.Totallevelsunlocked, "10");
		Scene.Levels._Setlevelstatus.CheckAlllevelstatus();
		Assert.Equal(new[] { true, false, false }, Scene.Levels._Setlevelstatus.Alllevelstatus.Select(level => level.GetComponent<Button>().interactable));
	}

	[Fact]
	public void OnlyCollectedPassengersOfTheLevelWalkToTheirTarget()
	{
		// A stray added before Start is gone afterwards, so Start rebuilds the list from the three
		// passengers.
		Scene.Passengers._Allchars.Add(new GameObject("Stray").AddComponent<Charactermove>());
		Start();
		CharactersHandler passengers = Scene.Passengers;
		Assert.Equal(new[] { "Passenger1", "Passenger2", "Passenger3" }, passengers._Allchars.Select(figure => figure.name));

		CharactersHandler.CheckCharacterLevel = 1;
		passengers.MoveCharactersIntoBhogie();
		PlayerLoop.Run(0.5f);
		Assert.InRange(passengers._Allchars[0].transform.position.x, -1.9f, 9.9f);
		PlayerLoop.Run(0.5f);
		// At level 1 the first two passengers reach x 10 within one second, passing between the
		// ends at half a second. The third keeps -6.
		Assert.Equal(new[] { 10f, 10f, -6f }, passengers._Allchars.Select(figure => figure.transform.position.x));
	}

	[Fact]
	public void TrainRebindsEveryFortyFiveSecondsAndSoundsOnlyForItsTrigger()
	{
		Assert.Contains("rebind Train", Printed(Start));
		// Start's second prints the first rebind. 44 more seconds print none, and the next second
		// prints another.
		Assert.DoesNotContain("rebind", Printed(() => PlayerLoop.Run(44f)));
		Assert.Contains("rebind Train", Printed(() => PlayerLoop.Run(1f)));

		GameObject train = Scene.Train.gameObject;
		// The trigger's name must match exactly: a copy suffixed " (1)" gives no sound.
		Assert.DoesNotContain("♪", Printed(() => train.SendMessage("OnTriggerEnter", new GameObject("Trainpasssoundtrigger (1)").AddComponent<Collider>())));
		Assert.Contains("♪ Train", Printed(() => train.SendMessage("OnTriggerEnter", new GameObject("Trainpasssoundtrigger").AddComponent<Collider>())));
	}

	[Fact]
	public void SignKeepsToTheEdgesOfAFourToThreeScreen()
	{
		Screen.SetResolution(960, 720, false);
		foreach ((bool shouldScale, bool scalexy, float width, float height) in new[] { (false, false, 2f, 2f), (true, true, 1.5f, 2f), (false, true, 1.5f, 1.5f) })
		{
			// Each case rebuilds the scene and starts the sign at scale 2. Every case ends at x
			// 75, and only the case with both flags off keeps 2 on both axes.
			Scene = MenuScene.Build();
			Scene.Sign.ShouldScale = shouldScale;
			Scene.Sign.scalexy = scalexy;
			Scene.Sign.transform.localScale = new Vector3(2f, 2f, 1f);
			Start();
			Transform sign = Scene.Sign.transform;
			Assert.Equal(75f, sign.position.x, 3);
			Assert.Equal(width, sign.localScale.x, 3);
			Assert.Equal(height, sign.localScale.y, 3);
		}
	}
}
