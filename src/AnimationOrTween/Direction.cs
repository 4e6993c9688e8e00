namespace AnimationOrTween
{
	/// <summary>
	/// Animation play direction.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Signed values, so Reverse and Forward are exact negatives of each other.
		/// </summary>
		Reverse = -1, // Play in reverse order
		Toggle = 0,	// Play forward if the animation is reversed, reverse if it's playing forward
		Forward = 1,  // Play in forward order
	}
}
