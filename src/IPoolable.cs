/// <summary>
/// Contract with a single Release method for poolable objects.
/// </summary>
public interface IPoolable
{
	void Release();
}
