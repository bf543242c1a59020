using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Represents a source of touch input events 
/// </summary>
public interface IDFTouchInputSource
{
	/// <summary>
	/// Returns the number of touches recognized in the last update
	/// </summary>
	int TouchCount { get; }

	/// <summary>
	/// Returns a list of the touch events recognized in the last update
	/// </summary>
	IList<dfTouchInfo> Touches { get; }

	/// <summary>
	/// Must be called in LateUpdate to make sure the latest data is up to date
	/// </summary>
	void Update();

	/// <summary>
	/// Returns the dfTouchInfo for the specified finger number
	/// </summary>
	/// <param name="index">The 0-based touch index</param>
	/// <returns></returns>
	dfTouchInfo GetTouch( int index );

} // interface IDFTouchInputSource
