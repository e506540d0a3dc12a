	/// <summary>
	/// Contract for controls that return a list of render data sets rather than one.
	/// </summary>
	public interface IDFMultiRender
	{
		dfList<dfRenderData> RenderMultiple();
	}
