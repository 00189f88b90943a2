// Stand-in for the publisher's ad service, which is not here: it shows no ads and no device toast,
// it logs them. mee is set when its object wakes.
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public static gameConfigs mee;
	public const string MENU_page = "MENU";

	void Awake() { mee = this; }

	public void runActions(string page, int count) { Debug.Log("ads: page " + page + " actions " + count); }
	public void jarToast(string text) { Debug.Log("toast: " + text); }
}
