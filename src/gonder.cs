using UnityEngine;
 
/// <summary>
/// Spins the object around its Z axis at 500 degrees per second, independent of frame rate.
/// </summary>
public class gonder : MonoBehaviour {
	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(0, 0, Time.deltaTime  * 500);
	}
	 
}
