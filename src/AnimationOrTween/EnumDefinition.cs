namespace AnimationOrTween
{
	/// <summary>
	/// Event conditions that will trigger the tweening operation.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// Plain triggers fire on every state change; the True and False variants fire only when
		/// the state becomes true or false.
		/// </summary>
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
		OnSelectFalse,
	}

	/// <summary>
	/// Direction in which to play the animation.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// The signed values let the direction be used as a sign; Toggle (0) flips from the current
		/// direction.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// Determine what to do to the animated target if the animation is disabled.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}

	/// <summary>
	/// Determine what to do with the target once the animation completes.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Signed to match Direction: disable after a reverse play (-1) or after a forward play
		/// (1).
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
