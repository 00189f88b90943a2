using UnityEngine;

/// <summary>
/// Finds GUI textures by name and fits them to the device's screen.
/// </summary>
public class GUIUtils {
	// The screen size the GUI was laid out for.
	const float layoutWidth = 800f;
	const float layoutHeight = 480f;

	/// <summary>
	/// Returns the GUITexture of the object of that name, its pixelInset scaled from the layout size
	/// to Screen.width x Screen.height.
	/// </summary>
	public static GUITexture FindAndFit(string name) {
		GUITexture texture = GameObject.Find(name).GetComponent<GUITexture>();
		float sx = Screen.width / layoutWidth;
		float sy = Screen.height / layoutHeight;
		Rect inset = texture.pixelInset;
		texture.pixelInset = new Rect(inset.x * sx, inset.y * sy, inset.width * sx, inset.height * sy);
		return texture;
	}
}
