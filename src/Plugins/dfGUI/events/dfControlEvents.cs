/// <summary>
/// Declares the delegate signatures for control events, each tagged with a dfEventCategory name
/// that groups it with related handlers. Mouse, touch, keyboard, focus and drag handlers receive
/// the sending control plus an event-argument object; child events pass the container and the
/// child; property events are generic over the type of the new value.
/// </summary>
[dfEventCategory( "General" )]
public delegate void ControlCallbackHandler( dfControl control );

[dfEventCategory( "Mouse Input" )]
public delegate void MouseEventHandler( dfControl control, dfMouseEventArgs mouseEvent );

[dfEventCategory( "Mouse Input" )]
public delegate void ControlMultiTouchEventHandler( dfControl control, dfTouchEventArgs touchData );

[dfEventCategory( "Keyboard Input" )]
public delegate void KeyPressHandler( dfControl control, dfKeyEventArgs keyEvent );

[dfEventCategory( "Focus" )]
public delegate void FocusEventHandler( dfControl control, dfFocusEventArgs args );

[dfEventCategory( "Child Controls" )]
public delegate void ChildControlEventHandler( dfControl container, dfControl child );

[dfEventCategory( "Drag and Drop" )]
public delegate void DragEventHandler( dfControl control, dfDragEventArgs dragEvent );

[dfEventCategory( "Properties" )]
public delegate void PropertyChangedEventHandler<T>( dfControl control, T value );

[dfEventCategory( "Animation Events" )]
public delegate void TweenNotification(dfTweenPlayableBase sender);
