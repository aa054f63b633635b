namespace UnityEngine.Advertisements {
	/// <summary>
	/// <para>Result of ad completion.</para>
	/// </summary>
	public enum ShowResult {
		/// <summary>
		/// <para>The ad failed to complete due to an error or the player chose not to watch it.</para>
		/// </summary>
		Failed,
		/// <summary>
		/// <para>The ad was skipped before reaching the reward threshold.</para>
		/// </summary>
		Skipped,
		/// <summary>
		/// <para>The ad completed successfully and the player has been rewarded.</para>
		/// </summary>
		Finished
	}
}
