// Stand-in for the energy bar kit: only the value that the scripts set.
using UnityEngine;

public class EnergyBar : MonoBehaviour {
	public int valueCurrent;
}
