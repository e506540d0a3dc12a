	/// <summary>
	/// Contract for a value read as object, with a flag reporting whether it changed.
	/// </summary>
	public interface IObservableValue
	{
		object Value { get; }
          
               bool HasChanged { get; }

	}
