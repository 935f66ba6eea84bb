/// <summary>
/// Contract to read, set and raise a difficulty level and its limits.
/// </summary>
public interface IDifficultableManager
{
	int getMaximumDifficultyLevel();

	float getDifficultyIncreaseTime();

	int getDifficultyLevel();

	void setDifficultyLevel(int level);

	void increaseDifficulty();
}
