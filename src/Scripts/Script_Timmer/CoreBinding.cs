/// <summary>
/// Declares a value source that exposes its current value and whether it has changed.
/// </summary>
public interface IObservableValue
{
	object Value { get; }
	bool HasChanged { get; }
} 
