	/// <summary>
	/// Vertical alignment choices: top, middle or bottom.
	/// </summary>
	public enum dfVerticalAlignment
	{
		Top,
		Middle,
		Bottom
	}
