/// <summary>
/// Integer score awards for challenges and quests, held as compile-time constants alongside Prices.
/// </summary>
public static class Scores
{
	public const int CHALLANGE_TRAFFIC_BASE_SCORE = 100;

	public const int CHALLANGE_TAXI_BASE_SCORE = 300;

	public const int CHALLANGE_TAXI_CUSTOMER_CARRIED = 125;

	public const int CHALLANGE_OBSTACLE_BASE_SCORE = 500;

	public const int CHALLANGE_OBSTACLE_PASSED = 175;

	/// <summary>
	/// Ten times Prices.REWARD_TOTAL_SCORE_BASE, although the two share a name.
	/// </summary>
	public const int REWARD_TOTAL_SCORE_BASE = 20000;

	public const int QUEST_TAXI_SCORE = 50;

	public const int QUEST_THUG_LIFE_SCORE = 200;

	public const int QUEST_AIR_SCORE = 25;

	public const int QUEST_AMBULANCE_SCORE = 75;

	/// <summary>
	/// Prices also defines QUEST_DRIFT_BASE, with the value 5.
	/// </summary>
	public const int QUEST_DRIFT_BASE = 25;

	public const int QUEST_FLAG_BASE = 50;

	public const int QUEST_SPEED_RECORD_BASE = 250;
}
