/*
 * Eight movement modes: two linear, plus clockwise and counterclockwise circles per axis plane.
 */
using UnityEngine;

public enum eMoveMethod
{
	LeftRight,
	UpDown,
	CircularXY_Clockwise,
	CircularXY_CounterClockwise,
	CircularXZ_Clockwise,
	CircularXZ_CounterClockwise,
	CircularYZ_Clockwise,
	CircularYZ_CounterClockwise
}
