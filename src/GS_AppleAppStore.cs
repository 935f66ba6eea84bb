using UnityEngine;
using AppStore;

/// <summary>
/// Game Center leaderboard: submits the player's total score and shows the board.
/// </summary>
public class GS_AppleAppStore : GameService 
{
	// http://docs.prime31.com/gamekit/#OVERVIEWFirstTimeSetup-AppleAppStore
	private const string LEADERBOARD_ID = "YOUR_GAME_CENTER_LEADERBOARD_ID";

	public override void showLeaderboards(bool submitScores)
	{
		if (submitScores) submitLeaderboards();

		log("Showing leaderboard");
		GameCenter.showLeaderboard(LEADERBOARD_ID);
	}

	public override void submitLeaderboards()
	{
		log("Submitting score: " + DataCenter.Instance.gameData.totalScore);
		GameCenter.reportScore(DataCenter.Instance.gameData.totalScore, LEADERBOARD_ID);
	}
}
