namespace AnimationOrTween
{
	/// <summary>
	/// What to do when the animation starts.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Zero is the enum default, so an unassigned field means DoNothing.
		/// </summary>
		DoNothing = 0, // Do nothing
		EnableThenPlay = 1, // Enable the object before playing the animation
	}
}
