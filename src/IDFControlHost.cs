/*
 * Contract for hosts that create or adopt child dfControls, including from prefabs.
 */
using UnityEngine;

	public interface IDFControlHost
	{
		T AddControl<T>() where T : dfControl;

		dfControl AddControl(System.Type controlType);

		void AddControl(dfControl child);

		dfControl AddPrefab(GameObject prefab);
	}
