/// <summary>
/// Declares a bind/unbind contract for data-binding components and a generic value-changed
/// callback.
/// </summary>
public interface IDataBindingComponent
{
	void Bind();
	void Unbind();
}

[dfEventCategory("Properties")]
public delegate void ValueChangedEventHandler<T>( object sender, T value );
