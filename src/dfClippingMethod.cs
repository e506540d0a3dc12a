	/// <summary>
	/// Selects whether clipping is done in software or by shader.
	/// </summary>
	public enum dfClippingMethod
	{
		Software = 0,
		Shader = 1
	}
