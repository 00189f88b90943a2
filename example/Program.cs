// The example: plays Unity's part from the menu on. Each argument X,Y taps that screen point (pixels
// from the bottom left of a 1280 x 720 screen); after each scene settles, the visible textures'
// screen rectangles are listed so a user knows where to tap.
using System;
using System.Globalization;
using UnityEngine;
using Object = UnityEngine.Object;

static class Program
{
	static string scene;

	static void Main(string[] args)
	{
		Application.LoadLevel("Menu");
		if (!Settle(2)) return;
		foreach (string arg in args)
		{
			string[] xy = arg.Split(',');
			Console.WriteLine("> tap " + arg);
			Input.Press(new Vector3(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture), 0));
			if (!Settle(1)) return;
		}
	}

	// Runs frames for the given seconds and on until no move is left, building each scene that a
	// script loads; false once a scene that this example does not hold is loaded.
	static bool Settle(float seconds)
	{
		for (float end = Time.time + seconds; Time.time < end || Object.FindObjectsOfType<iTween>().Length > 0;)
		{
			if (Application.loadedLevelName != scene)
			{
				scene = Application.loadedLevelName;
				if (!Scenes.Load(scene)) return false;
				end = Time.time + 2;
			}
			Engine.Frame();
		}
		Console.WriteLine("> " + scene + " settled; on screen:");
		foreach (var texture in Object.FindObjectsOfType<GUITexture>())
		{
			Rect r = texture.GetScreenRect();
			if (texture.enabled && r.x < Screen.width && r.y < Screen.height && r.x + r.width > 0 && r.y + r.height > 0)
				Console.WriteLine(">   " + texture.name + " " + r);
		}
		return true;
	}
}
