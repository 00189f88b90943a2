// Stand-in for the Unity engine's player loop: the host calls Frame (or Run) to play frames as Unity
// would, and Clear before it builds the next scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float resumeAt;
		}

		static List<Routine> routines = new List<Routine>();

		// Unloads the scene: every object and coroutine goes.
		public static void Clear()
		{
			foreach (var go in GameObject.all.ToArray()) Object.Destroy(go);
			routines.Clear();
		}

		// Start on each new script, OnMouseDown on a tap, Update, coroutines, then the clock moves on.
		public static void Frame()
		{
			var scripts = GameObject.all.ToArray().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
			foreach (var script in scripts)
				if (!script.started && Live(script))
				{
					script.started = true;
					Call(script, "Start");
				}
			RaycastHit hit;
			if (Input.GetMouseButtonDown(0) && Camera.main && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
				hit.transform.gameObject.SendMessage("OnMouseDown");
			foreach (var script in scripts)
				if (script.started && Live(script)) Call(script, "Update");
			foreach (var routine in routines.ToArray())
				if (Time.time > routine.resumeAt && routine.owner && routine.owner.gameObject.activeSelf) Step(routine);
			Time.time += Time.deltaTime;
			Input.EndFrame();
		}

		public static void Run(float seconds)
		{
			for (float end = Time.time + seconds; Time.time < end;) Frame();
		}

		static bool Live(MonoBehaviour script) { return script && script.enabled && script.gameObject.activeSelf; }

		internal static object Call(object target, string method)
		{
			var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return m == null ? null : m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		// A coroutine runs at once up to its first yield; a WaitForSeconds resumes once Time.time has
		// passed it, anything else on the next frame.
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Step(new Routine { owner = owner, body = body });
		}

		static void Step(Routine routine)
		{
			routines.Remove(routine);
			if (!routine.body.MoveNext()) return;
			var wait = routine.body.Current as WaitForSeconds;
			routine.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
			routines.Add(routine);
		}
	}
}
