// The tests' side of the host: a fresh install for each test, the log that the scripts write, and
// the player's taps. The engine's state is shared, so the tests run one at a time.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host
{
	static StringWriter log = new StringWriter();

	public static string Log { get { return log.ToString(); } }

	public static void Reset()
	{
		Engine.Clear();
		PlayerPrefs.DeleteAll();
		Time.time = 0;
		GameConfigs2015.TesterEventIm = null;
		AddForce.TrainStart = AddForce.Traincrash = false;
		log = new StringWriter();
		Console.SetOut(log);
	}

	// Press, hold a frame, release, then a second and a half for what the tap set moving.
	public static void Tap(float x, float y)
	{
		Input.Press(new Vector3(x, y, 0));
		Engine.Frame();
		Engine.Frame();
		Input.Release(new Vector3(x, y, 0));
		Engine.Run(1.5f);
	}

	// Taps the middle of an active texture.
	public static void Tap(string name)
	{
		Rect r = GameObject.Find(name).GetComponent<GUITexture>().GetScreenRect();
		Tap(r.x + r.width / 2, r.y + r.height / 2);
	}

	public static Vector3 Position(string name) { return GameObject.Find(name).transform.position; }
}
