using UnityEngine;

/// <summary>
/// Provides an abstraction for platform-specific input systems
/// </summary>
public interface IInputAdapter
{
	bool GetKeyDown( KeyCode key );

	bool GetKeyUp( KeyCode key );

	float GetAxis( string axisName );

	Vector2 GetMousePosition();

	/// <summary>
	/// Mouse button queries for held, pressed and released, keyed by button index.
	/// </summary>
	bool GetMouseButton( int button );

	bool GetMouseButtonDown( int button );

	bool GetMouseButtonUp( int button );

} // interface IInputAdapter
