/*
 * Enums that configure tween playback: direction, when to disable or enable a target, and which
 * input event triggers it.
 */
namespace AnimationOrTween
{
	public enum Direction
	{
		Reverse = -1,
		/// <summary>
		/// By implicit numbering Toggle is 0 and Forward is 1, so each direction has a distinct
		/// sign.
		/// </summary>
		Toggle,
		Forward
	}
	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable,
		DisableAfterForward
	}
	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
		IgnoreDisabledState
	}
	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse
	}
}
