// Stand-in for the Unity engine, which is not here and is not rebuilt: the scene's objects and
// components that the scripts call, plus what the host uses to set a scene up (new GameObject,
// AddComponent). Engine.cs runs the frames.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		// As in Unity, a destroyed object tests false.
		public static implicit operator bool(Object obj) { return obj != null && !obj.destroyed; }

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			var component = obj as Component;
			if (component != null) component.gameObject.components.Remove(component);
			var go = obj as GameObject;
			if (go == null) return;
			GameObject.all.Remove(go);
			foreach (var c in go.components) c.destroyed = true;
		}

		// Every component of type T on the scene's active objects.
		public static T[] FindObjectsOfType<T>() where T : Component
		{
			var found = new List<T>();
			foreach (var go in GameObject.all.ToArray())
				if (go.activeSelf) foreach (var c in go.components) if (c is T) found.Add((T)c);
			return found.ToArray();
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string name;
		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; }
		public bool activeInHierarchy { get { return activeSelf; } }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform { gameObject = this };
			all.Add(this);
		}

		// Only active objects are found, as in Unity.
		public static GameObject Find(string name) { return all.Find(go => go.activeSelf && go.name == name); }

		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>()
		{
			foreach (var c in components) if (c is T) return (T)(object)c;
			return default(T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (activeSelf && component is MonoBehaviour) Engine.Call(component, "Awake");
			return component;
		}

		// Calls the method of that name on each script of this object that has one.
		public void SendMessage(string methodName)
		{
			foreach (var c in components.ToArray()) if (c is MonoBehaviour) Engine.Call(c, methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(string methodName) { StartCoroutine((IEnumerator)Engine.Call(this, methodName)); }
		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
		public static void print(object message) { Debug.Log(message); }
	}

	// Rotations are kept plain: rotation and localEulerAngles each read back what was set on them.
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localEulerAngles;

		public void Rotate(Vector3 eulerAngles) { localEulerAngles = localEulerAngles + eulerAngles; }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
		public void Translate(float x, float y, float z) { position = position + new Vector3(x, y, z); }
	}
}
