// Stand-in for the Unity engine's GUI textures, sound, gizmos and script helpers. Nothing is drawn or
// heard: a texture keeps its place and colour, a source keeps its clip and whether it plays.
using System;

namespace UnityEngine
{
	// position (viewport fractions) places the texture; pixelInset offsets and sizes it in pixels.
	public class GUITexture : Behaviour
	{
		public Color color;
		public Rect pixelInset;

		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUI
	{
	}

	public class AudioClip : Object
	{
		public string name;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class Gizmos
	{
		public static Color color;

		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
