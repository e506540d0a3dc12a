/*
 * Callback signatures for control events, each tagged with a dfEventCategory group; most pass the
 * dfControl raising the event first, then event args or a new value.
 */
using UnityEngine;

[dfEventCategory( "General" )]
public delegate void ControlCallbackHandler( dfControl control );

[dfEventCategory( "Mouse Input" )]
public delegate void MouseEventHandler( dfControl control, dfMouseEventArgs mouseEvent );
[dfEventCategory( "Mouse Input" )]
public delegate void ControlMultiTouchEventHandler( dfControl control, dfTouchEventArgs touchData );

[dfEventCategory( "Keyboard Input" )]
public delegate void KeyPressHandler( dfControl control, dfKeyEventArgs keyEvent );
/// <summary>
/// The sender is only an object here, unlike PropertyChangedEventHandler, so handlers must cast it
/// to reach the control.
/// </summary>
[dfEventCategory( "Properties" )]
public delegate void ValueChangedEventHandler<T>( object sender, T value );

[dfEventCategory( "Child Controls" )]
public delegate void ChildControlEventHandler(dfControl container, dfControl child);

[dfEventCategory( "Focus" )]
public delegate void FocusEventHandler( dfControl control, dfFocusEventArgs args );

[dfEventCategory( "Drag and Drop" )]
public delegate void DragEventHandler(dfControl control, dfDragEventArgs dragEvent);

[dfEventCategory( "Properties" )]
public delegate void PropertyChangedEventHandler<T>( dfControl control, T value );
