namespace AnimationOrTween
{
	/// <summary>
	/// Values are explicit; DisableCondition is signed like Direction: -1 after reverse, 1 after
	/// forward, 0 never.
	/// </summary>
	public enum EnableCondition
	{
		/// <summary>
		/// Nothing happens.
		/// </summary>

		DoNothing = 0,

		/// <summary>
		/// Enable object before playing the tween.
		/// </summary>

		EnableThenPlay = 1,

		/// <summary>
		/// Play the tween regardless of whether the object is enabled or not.
		/// </summary>

		IgnoreDisabledState = 2,
	}

	/// <summary>
	/// Way to determine whether the object should be disabled.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Disable the object after the tween finishes playing in the 'reverse' direction.
		/// </summary>

		DisableAfterReverse = -1,

		/// <summary>
		/// Don't disable the object after the tween finishes.
		/// </summary>

		DoNotDisable = 0,

		/// <summary>
		/// Disable the object after the tween finishes playing in the 'forward' direction.
		/// </summary>

		DisableAfterForward = 1
	}
}
