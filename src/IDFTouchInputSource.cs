/*
 * Touch input source contract: count, list, indexed lookup and an Update method.
 */
using UnityEngine;
using System.Collections.Generic;


	public interface IDFTouchInputSource
	{
		int TouchCount { get; }

		IList<dfTouchInfo> Touches { get; }

		void Update();

		dfTouchInfo GetTouch(int index);
	}
