/*
 * Declares how a host adds child controls: by generic type, by runtime Type, from an existing
 * instance, or from a prefab.
 */
using System;

using UnityEngine;

public interface IDFControlHost
{
	T AddControl<T>() where T : dfControl;

	dfControl AddControl( Type controlType );

	void AddControl( dfControl child );

	dfControl AddPrefab( GameObject prefab );

} // interface IDFControlHost
