/*
 * Four leg cycle phases in order: stance, lift, flight, land.
 */
using UnityEngine;

public enum LegCyclePhase {
	Stance,
	Lift,
	Flight,
	Land
}
