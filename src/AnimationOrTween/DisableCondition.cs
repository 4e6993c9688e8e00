namespace AnimationOrTween
{
	/// <summary>
	/// What to do when the animation finishes.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Signs mirror Direction: -1 pairs with Reverse, 1 with Forward.
		/// </summary>
		DisableAfterReverse = -1, // Deactivate only if playing in reverse
		DoNotDisable = 0, // Do nothing
		DisableAfterForward = 1,  // Deactivate only if playing forward
	}
}
