using UnityEngine;

/// <summary>
/// Implemented by controls that produce more than one dfRenderData batch.
/// </summary>
public interface IDFMultiRender
{
	/// <summary>
	/// Returns a list of dfRenderData objects, each one representing 
	/// the elements to be rendered for the particular control
	/// </summary>
	/// <returns></returns>
	dfList<dfRenderData> RenderMultiple();

} // interface IDFMultiRender
