using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void J1_SettingsSlideInShowingTheIconOfTheSoundState()
	{
		Start();
		Settingspage settings = Scene.Settings;
		Assert.False(settings.gameObject.activeSelf);

		settings.ShowSettingsPage();
		Assert.True(settings.gameObject.activeSelf);
		Assert.Equal(1500f, settings.transform.localPosition.x);
		Assert.True(settings.Mutetex.activeSelf);
		Assert.False(settings.Unmutetex.activeSelf);
		PlayerLoop.Run(0.1f);
		Assert.InRange(settings.transform.localPosition.x, 1f, 1499f);
		PlayerLoop.Run(0.05f);
		Assert.Equal(0f, settings.transform.localPosition.x);

		Settingspage.isMute = true;
		settings.ShowSettingsPage();
		Assert.False(settings.Mutetex.activeSelf);
		Assert.True(settings.Unmutetex.activeSelf);
	}
}
