using UnityEngine;
using System.Globalization;

/// <summary>
/// Texts for money and score, with thousands separators: 12500 gives "$12,500" and "12,500".
/// </summary>
public static class StringFormatter
{
	public static string getMoneyAsDollars(int money)
	{
		return "$" + getScore(money);
	}

	public static string getScore(int score)
	{
		return score.ToString("#,0", CultureInfo.InvariantCulture);
	}
}
