/*
 * Loads the paged level-select scene and checks its paging buttons and level taps.
 * StartSelectLevel collects the thirty level textures before running the scene for two seconds,
 * because GameObject.Find no longer sees inactive objects once pages are hidden. Shown then lists
 * the level numbers whose objects are active.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SelectLevelTests
{
	// The level textures' scene objects, found before any is hidden.
	static GUITexture[] StartSelectLevel()
	{
		Scenes.SelectLevel();
		var levels = Enumerable.Range(1, 30).Select(i => GameObject.Find("Level" + i).GetComponent<GUITexture>()).ToArray();
		Engine.Run(2);
		return levels;
	}

	static int[] Shown(GUITexture[] levels)
	{
		return Enumerable.Range(1, 30).Where(i => levels[i - 1].gameObject.activeSelf).ToArray();
	}

	[Fact]
	public void NextAndBackWalkTheMapsAndHomeLoadsMenu()
	{
		Host.Reset();
		var levels = StartSelectLevel();
		// Ten levels show per page, BackBt is absent on the first page and NextBt on the third,
		// and the first level is tinted half gray.
		Assert.Equal(Enumerable.Range(1, 10), Shown(levels));
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.5f), levels[0].color);
		Assert.False(GameObject.Find("BackBt"));
		Host.Tap("NextBt");
		Assert.Equal(Enumerable.Range(11, 10), Shown(levels));
		Host.Tap("NextBt");
		Assert.Equal(Enumerable.Range(21, 10), Shown(levels));
		Assert.False(GameObject.Find("NextBt"));
		Host.Tap("BackBt");
		Assert.Equal(Enumerable.Range(11, 10), Shown(levels));
		Host.Tap("NextBt");
		Assert.Equal(Enumerable.Range(21, 10), Shown(levels));
		Host.Tap("BackBt");
		Host.Tap("BackBt");
		Assert.Equal(Enumerable.Range(1, 10), Shown(levels));
		Host.Tap("Home");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void LevelTapsLoadTheirScenesWithTheirTime()
	{
		Host.Reset();
		int[] bonus = Enumerable.Range(100, 29).ToArray();
		PlayerPrefsX.SetIntArray("gameEnum.RemainingTime", bonus);
		var levels = StartSelectLevel();
		Rect first = levels[0].GetScreenRect(), second = levels[1].GetScreenRect();

		Host.Tap(first.x + 1, first.y + 1);
		Assert.Equal("Help", Application.loadedLevelName);
		Host.Tap(second.x + 1, second.y + 1);
		Assert.Equal("Level2", Application.loadedLevelName);
		// The time is 10 plus the stored bonus at index level - 2, so bonus[0] for level 2 and
		// bonus[20] for level 22.
		Assert.Equal(10 + bonus[0], StartGame.initTime);
		Assert.Equal(2, Menu.CurrentLevel);

		// Mid-slide every level is hidden, and a tap on one does nothing.
		Input.Press(new Vector3(1200, 400, 0));
		Engine.Run(0.5f);
		Host.Tap(first.x + 1, first.y + 1);
		Assert.Equal("Level2", Application.loadedLevelName);
		// On the second page the second texture is level 22, which loads the scene named Level32.
		Host.Tap("NextBt");
		Host.Tap(second.x + 1, second.y + 1);
		Assert.Equal("Level32", Application.loadedLevelName);
		Assert.Equal("Level32", Menu.LevelNo);
		Assert.Equal(22, Menu.CurrentLevel);
		Assert.Equal(10 + bonus[20], StartGame.initTime);
	}
}
