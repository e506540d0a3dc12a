/// <summary>
/// Contract for text-rendering components that can refresh their font information on request.
/// </summary>
public interface IRendersText
{
	void UpdateFontInfo();
}
