// Stand-in for the ballistic bullet kit: the bullet and the base class of what it hits,
// with only the members that the scripts call. The kit's hit effects are rendering and are left out.
using UnityEngine;

public class AS_Bullet : MonoBehaviour {
	public Vector3 pointShoot;
	public int Damage;
	public float HitForce;
}

public class AS_BulletHiter : MonoBehaviour {
	public GameObject RootObject;

	public virtual void OnHit(RaycastHit hit, AS_Bullet bullet) {
	}

	// Stands in for the sound device: logs where the hit sound plays.
	public void AddAudio(Vector3 point) {
		Debug.Log("hit sound at " + point);
	}
}
