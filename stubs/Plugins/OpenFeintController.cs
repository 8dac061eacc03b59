// Stand-in for the OpenFeint sign-in service, not rebuilt: nobody is ever signed in, and the calls only log that the service is not available.
using UnityEngine;

public class OpenFeintController
{
	// The game reaches the service through this one instance.
	public static readonly OpenFeintController openFeint = new OpenFeintController();

	public bool isUserLoggedIn()
	{
		return false;
	}

	public void SubmitScore(string leaderboardId, int score)
	{
		Debug.Log("OpenFeint is not available: score " + score + " for " + leaderboardId + " not submitted");
	}

	public void LaunchAchievements()
	{
		Debug.Log("OpenFeint is not available: achievements not shown");
	}

	public void LaunchLeaderboards()
	{
		Debug.Log("OpenFeint is not available: leaderboards not shown");
	}
}
