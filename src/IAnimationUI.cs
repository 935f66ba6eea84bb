/// <summary>
/// Lifecycle hooks for a UI animation, from start and stop through completion.
/// </summary>
public interface IAnimationUI
{
	void start();

	void stop();

	void animationStart();

	void animationEnd();

	void onAnimationCompleted();
}
