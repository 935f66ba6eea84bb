// Stand-in for the Game Center leaderboard service: it keeps the reported scores and prints a
// shown leaderboard.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace AppStore
{
	public static class GameCenter
	{
		public static string playerAlias = "Player";
		static readonly Dictionary<string, Dictionary<string, long>> boards = new Dictionary<string, Dictionary<string, long>>();

		static GameCenter() { Engine.onUnload += boards.Clear; }

		/// <summary>A board keeps each player's best score.</summary>
		public static void reportScore(long score, string leaderboardId)
		{
			if (!boards.TryGetValue(leaderboardId, out var board)) boards[leaderboardId] = board = new Dictionary<string, long>();
			if (!board.TryGetValue(playerAlias, out long best) || score > best) board[playerAlias] = score;
		}

		public static void showLeaderboard(string leaderboardId)
		{
			Console.WriteLine("[leaderboard] " + leaderboardId);
			if (boards.TryGetValue(leaderboardId, out var board))
			{
				int rank = 1;
				foreach (var entry in board.OrderByDescending(e => e.Value))
					Console.WriteLine("[leaderboard] " + rank++ + ". " + entry.Key + " " + entry.Value);
			}
		}
	}
}
