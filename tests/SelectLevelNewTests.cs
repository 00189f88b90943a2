/*
 * Builds a map scene by hand, with a camera carrying SelectLevelNew over thirty level boxes and a
 * Home box. The tests check which levels show, how dragging pans the camera, and which scene a
 * release loads. Drag only presses and moves the mouse, and the tests release it themselves, so a
 * release after movement can be checked apart from a tap.
 */
using UnityEngine;
using Xunit;

public class SelectLevelNewTests
{
	// A main camera carrying SelectLevelNew, showing a patch of world 1 high, over levels 0.1 apart.
	static Transform StartMap(int unlocked)
	{
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocked);
		var cam = new GameObject("Main Camera");
		cam.transform.position = new Vector3(0.166f, 0, -10);
		cam.AddComponent<Camera>().orthographicSize = 0.5f;
		cam.AddComponent<SelectLevelNew>().Effect = new GameObject("Effect");
		new GameObject("MAP");
		Box("Home", new Vector3(-0.5f, 0.4f, 0));
		for (int i = 1; i <= 30; i++) Box("Lv" + i, new Vector3(0.1f * i, 0, 0));
		Engine.Frame();
		return cam.transform;
	}

	static void Box(string name, Vector3 position)
	{
		var box = new GameObject(name);
		box.transform.position = position;
		box.AddComponent<BoxCollider>().size = new Vector3(0.08f, 0.08f, 0.08f);
	}

	static Vector3 OnScreen(Transform cam, string name)
	{
		Vector3 p = GameObject.Find(name).transform.position;
		// World to screen for this camera: the view is 1 unit high and 16/9 wide, so Lv2 at x 0.2
		// with the camera at 0.166 lands at 0.034 / 1.778 + 0.5 of the width, about 0.52, and at
		// half the height.
		return new Vector3(((p.x - cam.position.x) / (16f / 9) + 0.5f) * Screen.width, (p.y + 0.5f) * Screen.height, 0);
	}

	// Moves the pressed mouse dx pixels a frame for the given frames.
	static void Drag(float x, float dx, int frames)
	{
		Input.Press(new Vector3(x, 360, 0));
		for (int i = 0; i < frames; i++)
		{
			Engine.Frame();
			Input.mousePosition.x += dx;
		}
	}

	[Fact]
	public void UnlockedLevelsShowAndDragPansWithInertiaWithinBounds()
	{
		Host.Reset();
		StartMap(0);
		Assert.True(GameObject.Find("Lv1"));
		Assert.False(GameObject.Find("Lv2"));

		Host.Reset();
		Transform cam = StartMap(3);
		Assert.True(GameObject.Find("Lv3"));
		Assert.False(GameObject.Find("Lv4"));
		// Dragging left at 20 pixels a frame pushes the camera right, and after release it keeps
		// gliding, more than 0.1 further within a second.
		Drag(900, -20, 15);
		Input.Release(Input.mousePosition);
		Engine.Frame();
		float released = cam.position.x;
		Assert.True(released > 0.3f);
		Engine.Run(1);
		Assert.True(cam.position.x > released + 0.1f);
		// Long drags either way pin the camera to its bounds: 2.948619 on the right and its start,
		// 0.166, on the left.
		Drag(1200, -60, 80);
		Assert.Equal(2.948619f, cam.position.x);
		Drag(100, 60, 80);
		Assert.Equal(0.166f, cam.position.x);
	}

	[Fact]
	public void ReleaseOnLevelOrHomeLoadsItUnlessTheMapMoves()
	{
		Host.Reset();
		PlayerPrefs.SetInt("Time1", 7);
		Transform cam = StartMap(3);
		Vector3 second = OnScreen(cam, "Lv2");
		Host.Tap(second.x, second.y);
		Assert.Equal("Level2", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.Equal(2, Menu.CurrentLevel);
		Assert.Equal(37, StartGame.initTime);
		Vector3 first = OnScreen(cam, "Lv1"), home = OnScreen(cam, "Home");
		Host.Tap(first.x, first.y);
		Assert.Equal("Help", Application.loadedLevelName);
		Host.Tap(home.x, home.y);
		Assert.Equal("menu_test", Application.loadedLevelName);

		// A drag before the release stops the load, even though the release lands on Lv3.
		Drag(700, -10, 5);
		Input.Release(OnScreen(cam, "Lv3"));
		Engine.Frame();
		Assert.Equal("menu_test", Application.loadedLevelName);
	}
}
