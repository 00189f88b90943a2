/*
 * Drives the main menu scene through its startup slide and its buttons, then checks positions,
 * enabled flags, stored preferences and the Host log. Each test calls Host.Reset first and then
 * StartMenu, which loads the scene, lets 2.5 seconds of engine time pass so the slide-in can
 * finish, and returns the first menunew found. The settings panel acts as a modal state: a
 * settings tap opens it, home closes it, and settings and play taps are ignored while it is open.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	static menunew StartMenu()
	{
		Scenes.Menu();
		Engine.Run(2.5f);
		return Object.FindObjectsOfType<menunew>()[0];
	}

	[Fact]
	public void StartSlidesButtonsInParksSettingsAndStoresDefaults()
	{
		Host.Reset();
		var menu = StartMenu();
		// After the slide, play rests at y 0.18 and the four other buttons at y 0.02, while the
		// settings items wait off to the right at x 1, disabled.
		Assert.Equal(0.18f, Host.Position("play").y, 3);
		foreach (string name in new[] { "settings", "achivment", "leaderboard", "moregames" })
			Assert.Equal(0.02f, Host.Position(name).y, 3);
		Assert.Equal(0.94f, Host.Position("strip").x, 3);
		foreach (var item in menu.settingsarr)
		{
			Assert.Equal(1f, item.transform.position.x);
			Assert.False(item.enabled);
		}
		Assert.False(menu.BlackImage.enabled);
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(gameEnum.RemainingTimes, PlayerPrefsX.GetIntArray("gameEnum.RemainingTime"));
		Assert.Contains("ads: page MENU actions 1", Host.Log);

		// Engine.Clear comes before the second start, and the saved values are set first, so
		// startup is shown to keep LevelsUnlocked at 7 and to load the stored array {1,2,3} into
		// gameEnum.RemainingTimes instead of writing defaults.
		Engine.Clear();
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 7);
		int[] stored = { 1, 2, 3 };
		PlayerPrefsX.SetIntArray("gameEnum.RemainingTime", stored);
		StartMenu();
		Assert.Equal(stored, gameEnum.RemainingTimes);
		Assert.Equal(7, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void SettingsOpensIgnoresPlayAndSettingsAndHomeCloses()
	{
		Host.Reset();
		var menu = StartMenu();
		var layout = new[] { new Vector3(0.3f, 0.3f, 0), new Vector3(0.33f, 0.35f, 0), new Vector3(0.45f, 0.35f, 0), new Vector3(0.57f, 0.35f, 0) };
		Host.Tap("settings");
		for (int i = 0; i < layout.Length; i++)
		{
			Assert.True(menu.settingsarr[i].enabled);
			Assert.Equal(layout[i].x, menu.settingsarr[i].transform.position.x, 3);
			Assert.Equal(layout[i].y, menu.settingsarr[i].transform.position.y, 3);
		}
		Assert.True(menu.BlackImage.enabled);

		// While open, a settings tap would slide the items back again: moved aside, they stay.
		menu.settingsarr[3].transform.position = new Vector3(0.9f, 0.9f, 0);
		Host.Tap("settings");
		Host.Tap("play");
		Assert.Equal(0.9f, menu.settingsarr[3].transform.position.x);
		Assert.DoesNotContain("LoadLevel SelectLevel", Host.Log);

		Host.Tap("home");
		Assert.All(menu.settingsarr, item => Assert.False(item.enabled));
		Assert.Equal(1f, menu.settingsarr[1].transform.position.x);
		Assert.False(menu.BlackImage.enabled);
	}

	[Fact]
	public void ButtonsOpenLevelsStoreAndGooglePlayGames()
	{
		Host.Reset();
		StartMenu();
		Host.Tap("play");
		Assert.Contains("LoadLevel SelectLevel", Host.Log);
		Host.Tap("moregames");
		Host.Tap("leaderboard");
		Host.Tap("achivment");
		Host.Tap("settings");
		Host.Tap("moregamesn");
		// Split yields one more piece than there are matches, so a count of 2 means both moregames
		// and the settings panel's moregamesn opened the store search.
		Assert.Equal(2, Host.Log.Split("OpenURL market://search?q=pub:").Length - 1);
		Assert.Contains("Google Play Games: leaderboard", Host.Log);
		Assert.Contains("Google Play Games: achievements", Host.Log);
	}
}
