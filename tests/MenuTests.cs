/*
 * Checks the settings page and the mute toggle in a freshly built menu scene. The page slides in
 * from x 1500 to 0 over 0.15 seconds of run time, and slides out the same way before it hides.
 * Each mute call flips the static flag, the two icons and the mute state of five menu sounds
 * together.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void SettingsSlideInShowingTheIconOfTheSoundState()
	{
		Start();
		Settingspage settings = Scene.Settings;
		Assert.False(settings.gameObject.activeSelf);

		settings.ShowSettingsPage();
		Assert.True(settings.gameObject.activeSelf);
		// Showing places the page at 1500. After 0.1 s it is between the ends, and by 0.15 s it is
		// at 0.
		Assert.Equal(1500f, settings.transform.localPosition.x);
		Assert.True(settings.Mutetex.activeSelf);
		Assert.False(settings.Unmutetex.activeSelf);
		PlayerLoop.Run(0.1f);
		Assert.InRange(settings.transform.localPosition.x, 1f, 1499f);
		PlayerLoop.Run(0.05f);
		Assert.Equal(0f, settings.transform.localPosition.x);

		// The flag is static, so setting it and showing the page again is enough to swap which
		// icon is active.
		Settingspage.isMute = true;
		settings.ShowSettingsPage();
		Assert.False(settings.Mutetex.activeSelf);
		Assert.True(settings.Unmutetex.activeSelf);
	}

	[Fact]
	public void SettingsBackSlidesOutThenHidesAtZeroWithTheClick()
	{
		Start();
		Settingspage settings = Scene.Settings;
		settings.ShowSettingsPage();
		PlayerLoop.Run(0.2f);

		Assert.Contains("♪ Buttonsound", Printed(settings.ShowMenu));
		PlayerLoop.Run(0.1f);
		Assert.True(settings.gameObject.activeSelf);
		Assert.InRange(settings.transform.localPosition.x, 1f, 1499f);
		PlayerLoop.Run(0.05f);
		Assert.False(settings.gameObject.activeSelf);
		Assert.Equal(0f, settings.transform.localPosition.x);
	}

	[Fact]
	public void MuteFlipsTheIconsAndTheFiveMenuSoundsThenClicks()
	{
		Start();
		Menupage menu = Scene.Menu;
		AudioSource[] sounds = { menu.Buttonsound, menu.Bgsound, menu.Selectionbuttonsound, menu.Trainpassound1, menu.Trainpasssound2 };

		// The muting call prints no click, while the unmuting call prints one.
		Assert.DoesNotContain("♪", Printed(Scene.Settings.Mutenow));
		Assert.True(Settingspage.isMute);
		Assert.False(Scene.Settings.Mutetex.activeSelf);
		Assert.True(Scene.Settings.Unmutetex.activeSelf);
		Assert.All(sounds, sound => Assert.True(sound.mute));

		Assert.Contains("♪ Buttonsound", Printed(Scene.Settings.Mutenow));
		Assert.False(Settingspage.isMute);
		Assert.True(Scene.Settings.Mutetex.activeSelf);
		Assert.All(sounds, sound => Assert.False(sound.mute));
	}
}
