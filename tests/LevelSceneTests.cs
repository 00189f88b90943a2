/*
 * Checks the level scripts one at a time without a scene file. Each test resets the host, builds
 * in code the objects and scripts it needs, and drives frames through Engine.Run, Engine.Frame or
 * Host.Tap. It then asserts on positions, rotations, active flags, the audio source and static
 * flags. Input axes, Physics layer settings and the scripts' own static fields survive Host.Reset,
 * so a test sets or undoes whatever of these it relies on.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class LevelSceneTests
{
	/// <summary>
	/// Names run name0, name1 and so on. Every new GameObject starts active, so a Shown check after
	/// the first frame proves that the script hid all but one of them.
	/// </summary>
	static GameObject[] Objects(string name, int count)
	{
		return Enumerable.Range(0, count).Select(i => new GameObject(name + i)).ToArray();
	}

	static Transform Point(float x)
	{
		var point = new GameObject("Waypoint").transform;
		point.position = new Vector3(x, 0, 0);
		return point;
	}

	/// <summary>
	/// Fails the test unless exactly one object of the set is active, then returns that object's
	/// index; Track0 to Track2 with only Track1 active gives 1.
	/// </summary>
	static int Shown(GameObject[] set)
	{
		Assert.Single(set, o => o.activeSelf);
		return Array.FindIndex(set, o => o.activeSelf);
	}

	[Fact]
	public void ArrowClickPlaysItsSoundAndShowsTheNextTrackUntilTheTrainStarts()
	{
		Host.Reset();
		var soundObject = new GameObject("SoundManger");
		var source = soundObject.AddComponent<AudioSource>();
		soundObject.AddComponent<sounds>().ArrowTrackSound = new AudioClip { name = "arrow" };
		new GameObject("Level").AddComponent<StartGame>().SoundObject = soundObject;
		var cam = new GameObject("Main Camera");
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>();
		var arrowObject = new GameObject("Arrow");
		arrowObject.AddComponent<BoxCollider>();
		var arrow = arrowObject.AddComponent<RotateArrow>();
		arrow.tracks = Objects("Track", 3);
		arrow.Textures = Objects("Texture", 3);
		// Level is created before Arrow, so in this frame StartGame's Start hands soundObject to
		// SoundManger before RotateArrow's Start runs.
		Engine.Frame();
		Assert.Equal(0, Shown(arrow.tracks));
		Assert.Equal(0, Shown(arrow.Textures));

		foreach (int next in new[] { 1, 2, 0 })
		{
			// This is the centre of the 1280 x 720 screen, so ScreenPointToRay adds no offset. The
			// ray leaves (0, 0, -10) along +z and meets Arrow's unit box at the origin, which
			// sends OnMouseDown to RotateArrow.
			Host.Tap(640, 360);
			Assert.Equal(next, Shown(arrow.tracks));
			Assert.Equal(next, Shown(arrow.Textures));
		}
		Assert.Equal("arrow", source.clip.name);
		// The source is stopped first so that isPlaying proves this tap played the sound, even
		// though the started train keeps the track from changing.
		source.Stop();
		AddForce.TrainStart = true;
		Host.Tap(640, 360);
		Assert.True(source.isPlaying);
		Assert.Equal(0, Shown(arrow.tracks));
	}

	[Fact]
	public void EachSoundPlaysItsClipOnTheOneSourceAndTrainStopStops()
	{
		Host.Reset();
		var soundObject = new GameObject("SoundManger");
		var source = soundObject.AddComponent<AudioSource>();
		var s = soundObject.AddComponent<sounds>();
		// Each public field declared on sounds gets a clip named after itself, so source.clip.name
		// tells which field a method played.
		foreach (var field in typeof(sounds).GetFields(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance)) field.SetValue(s, new AudioClip { name = field.Name });
		var effects = new (Action, string)[] {
			(s.HornSound, "TrainHorn"), (s.Timer, "TimerSound"), (s.ArrowTrack, "ArrowTrackSound"),
			(s.LevelFail, "DestroySound"), (s.LevelCompleted, "WonSound"), (s.TrainHit, "HitSound"),
			(s.TrainStart, "TrainStartSound"), (s.TrainEngine, "TrainEngineSound") };
		foreach (var (play, clip) in effects)
		{
			source.Stop();
			play();
			Assert.Equal(clip, source.clip.name);
			Assert.True(source.isPlaying);
		}
		s.TrainStop();
		Assert.False(source.isPlaying);
	}

	[Fact]
	public void TrainJumpsBackAtEachWaypointButTheLastAndLoopStaysPut()
	{
		Host.Reset();
		var train = new GameObject("Train").AddComponent<trainmoving>();
		train.waypoints = new[] { Point(10), Point(20) };
		train.Trains = Objects("Model", 3);
		train.speed = 5;
		// Parked shares the same waypoint transforms, but it loops and keeps its default speed; it
		// is expected never to leave x = 0.
		var parked = new GameObject("Parked").AddComponent<trainmoving>();
		parked.waypoints = train.waypoints;
		parked.Trains = Objects("Parked", 1);
		parked.loop = true;
		Engine.Run(1.9f);
		Assert.InRange(train.transform.position.x, 0, 1);
		Shown(train.Trains);
		// After 5.8 s in all, x is read. Within 0.2 s more it must drop by at least 0.5 while
		// staying past 11.
		Engine.Run(3.9f);
		float x = train.transform.position.x;
		Engine.Run(0.2f);
		Assert.InRange(train.transform.position.x, 11, x - 0.5f);
		Assert.Equal(0f, parked.transform.position.x);
	}

	static wpobstacle Obstacle(bool loop)
	{
		var obstacle = new GameObject("Obstacle").AddComponent<wpobstacle>();
		obstacle.waypoints = new[] { Point(5), Point(10) };
		obstacle.speed = 5;
		obstacle.loop = loop;
		return obstacle;
	}

	[Fact]
	public void ObstacleHaltsOnCrashTurnsRoundAndStopsUnlessLoop()
	{
		Host.Reset();
		var once = Obstacle(false);
		var looping = Obstacle(true);
		Engine.Run(1);
		// tyrestop is static and shared by both obstacles, so it reflects whichever obstacle set
		// it last.
		Assert.True(wpobstacle.tyrestop);
		Assert.Equal(Quaternion.identity, once.transform.rotation);
		AddForce.Traincrash = true;
		float x = once.transform.position.x;
		Engine.Run(0.5f);
		Assert.Equal(x, once.transform.position.x);
		AddForce.Traincrash = false;
		Engine.Run(1);
		// The struct's default equality compares every field exactly, so the script must set these
		// precise values.
		Assert.Equal(new Quaternion(0, -180, 0, 0), once.transform.rotation);
		Assert.False(once.enabled);
		Assert.True(looping.enabled);
		Assert.False(wpobstacle.tyrestop);
		x = looping.transform.position.x;
		Engine.Run(0.2f);
		Assert.True(looping.transform.position.x < x);
	}

	[Fact]
	public void MovingObjectGoesToEndAndBackEachLegInSpeedSeconds()
	{
		Host.Reset();
		var mover = new GameObject("Mover");
		mover.transform.position = new Vector3(11, 0, 0);
		mover.AddComponent<MovingObjScript>();
		Engine.Run(0.25f);
		// Starting from x = 11, the mover is expected within one unit of 6 at 0.25 s, of -4 at
		// 1.25 s and of 6 again at 2.25 s.
		foreach (float x in new[] { 6f, -4f, 6f })
		{
			Assert.InRange(mover.transform.position.x, x - 1, x + 1);
			Engine.Run(1);
		}
	}

	[Fact]
	public void TriggerEasesTowardTheTargetAfterItsDelay()
	{
		Host.Reset();
		var target = new GameObject("Target").transform;
		target.position = new Vector3(10, 0, 0);
		target.rotation = new Quaternion(0, 1, 0, 0);
		var moved = new GameObject("Moved");
		var trigger = new GameObject("Trigger").AddComponent<AngleRotateTrigger>();
		trigger.objectToMove = moved;
		trigger.targetObj = target;
		trigger.delay = 1;
		// Just before the 1 s delay, nothing has moved or turned. Half a second later the object
		// is part way to x = 10 and has begun turning toward the target's positive y.
		Engine.Run(0.9f);
		Assert.Equal(0f, moved.transform.position.x);
		Assert.Equal(Quaternion.identity, moved.transform.rotation);
		Engine.Run(0.5f);
		float x = moved.transform.position.x;
		Assert.InRange(x, 0.1f, 9);
		Assert.True(moved.transform.rotation.y > 0);
		Engine.Run(1);
		Assert.InRange(moved.transform.position.x, x + 0.1f, 10);
	}

	[Fact]
	public void MouseLookTurnsInEachModeWithPitchClamped()
	{
		Host.Reset();
		var look = Enum.GetValues<MouseLook.RotationAxes>().Select(axes =>
		{
			var o = new GameObject(axes.ToString());
			o.AddComponent<Rigidbody>();
			o.AddComponent<MouseLook>().axes = axes;
			return o.transform;
		}).ToArray();
		// The axes stay at 1 for every frame of the run and are set back to 0 afterwards, because
		// Host.Reset does not clear Input's axes.
		Input.SetAxis("Mouse X", 1);
		Input.SetAxis("Mouse Y", 1);
		Engine.Run(10 / 60f);
		Input.SetAxis("Mouse X", 0);
		Input.SetAxis("Mouse Y", 0);
		var turned = look.Select(t => new[] { t.localEulerAngles.x, t.localEulerAngles.y }).ToArray();
		// There is one row per mode in enum order: the first mode turns about both axes, the
		// second only about y, the third only about x. x stops at -60 while y reaches 150.
		Assert.Equal(new[] { new[] { -60f, 150f }, new[] { 0f, 150f }, new[] { -60f, 0f } }, turned);
		Assert.True(look[0].GetComponent<Rigidbody>().freezeRotation);
	}

	[Fact]
	public void TyreSpinsFastAndItsLayersCollideAsSet()
	{
		Host.Reset();
		// Setting this before the script starts means the false result below proves that Tyrecheck
		// cleared it.
		Physics.IgnoreLayerCollision(8, 8, true);
		var tyre = new GameObject("Tyre");
		var body = tyre.AddComponent<Rigidbody>();
		tyre.AddComponent<Tyrecheck>();
		Engine.Frame();
		Assert.Equal(50f, body.maxAngularVelocity);
		Assert.True(Physics.GetIgnoreLayerCollision(0, 8));
		Assert.False(Physics.GetIgnoreLayerCollision(8, 8));
	}
}
