/*
 * Lists the four screen corners a label can anchor to, stored as a byte.
 */
using UnityEngine;

namespace CodeStage.AdvancedFPSCounter.Label
{
	public enum LabelAnchor : byte
	{
		UpperLeft,
		UpperRight,
		LowerLeft,
		LowerRight
	}
}
