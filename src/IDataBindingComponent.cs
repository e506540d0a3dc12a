/// <summary>
/// IsBound reports whether Bind has been invoked. Unbind reverses it.
/// </summary>
public interface IDataBindingComponent
{

	/// <summary>
	/// Returns TRUE if the Bind method is invoked
	/// </summary>
	bool IsBound { get; }

	/// <summary>
	/// Binds the source and all specified properties
	/// </summary>
	void Bind();

	/// <summary>
	/// Unbinds all bindings that are associated with any
	/// of the owner's properties
	/// </summary>
	void Unbind();

}
