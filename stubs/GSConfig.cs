// Stand-in for Google Play Games, which is not here: it logs the screen it would show.
using UnityEngine;

public static class GSConfig
{
	public static void ShowLeaderBoard() { Debug.Log("Google Play Games: leaderboard"); }
	public static void ShowAchievements() { Debug.Log("Google Play Games: achievements"); }
}
