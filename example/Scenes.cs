// The host's scene set-up, as Unity loads a scene: the objects that the scripts look up by name, with
// the scripts added. Art is not shipped, so every texture is blank; places are viewport fractions and
// sizes pixels of the 800 x 480 layout.
using UnityEngine;

public static class Scenes
{
	public static GUITexture Texture(string name, float x, float y, float width, float height)
	{
		var texture = new GameObject(name).AddComponent<GUITexture>();
		texture.transform.position = new Vector3(x, y, 0);
		texture.pixelInset = new Rect(0, 0, width, height);
		return texture;
	}

	// Clears the old scene and builds the named one; false for a scene this example does not hold.
	public static bool Load(string scene)
	{
		Engine.Clear();
		if (scene == "Menu") Menu();
		else if (scene == "SelectLevel") SelectLevel();
		else return false;
		return true;
	}

	// The buttons start below the screen (the strip right of it) and menunew slides them in.
	public static void Menu()
	{
		Texture("title", 0.35f, 0.75f, 320, 100);
		Texture("prw", 0.05f, 0.45f, 200, 120);
		Texture("strip", 1.2f, 0, 48, 480);
		Texture("play", 0.4f, -0.5f, 160, 80);
		Texture("settings", 0.05f, -0.5f, 64, 64);
		Texture("achivment", 0.2f, -0.5f, 64, 64);
		Texture("leaderboard", 0.35f, -0.5f, 64, 64);
		Texture("moregames", 0.5f, -0.5f, 64, 64);
		var menu = new GameObject("MenuController").AddComponent<menunew>();
		menu.settingsarr = new[] {
			Texture("optionsbox", 0.3f, 0.3f, 320, 200), Texture("home", 0.33f, 0.35f, 64, 64),
			Texture("soundon", 0.45f, 0.35f, 64, 64), Texture("moregamesn", 0.57f, 0.35f, 64, 64) };
		menu.BlackImage = Texture("BlackImage", 0, 0, Screen.width, Screen.height);
		new GameObject("GameConfigs").AddComponent<gameConfigs>();
		new GameObject("PushNotificator").AddComponent<PushNotificator>();
	}

	// The maps wait right of the screen; levels 1-10, 11-20 and 21-30 share one grid of spots.
	public static void SelectLevel()
	{
		Texture("Home", 0.02f, 0.85f, 64, 64);
		Texture("BlackScreen", 0, 0, 800, 480);
		Texture("Levelselect", 0.3f, 1.2f, 320, 50);
		Texture("NextBt", 0.9f, 0.45f, 64, 64);
		Texture("BackBt", 0.02f, 0.45f, 64, 64);
		for (int i = 1; i <= 3; i++) Texture("Map" + i, 1, -0.02f, 800, 400);
		for (int i = 0; i < 30; i++) Texture("Level" + (i + 1), 0.12f + i % 5 * 0.16f, 0.55f - i / 5 % 2 * 0.25f, 80, 80);
		new GameObject("LevelController").AddComponent<SelectLevel>();
	}
}
