// Stand-in for the FPS kit: the player's controllers, the gun and the enemies' damage manager,
// with only the members that the scripts call.
using UnityEngine;

public class FPSController : MonoBehaviour { }

public class FPSInputControllerMobile : MonoBehaviour { }

public class Gun : MonoBehaviour { }

/// <summary>
/// An enemy's hit points; the hit that brings them to zero counts one kill for evgenel.
/// </summary>
public class DamageManager : MonoBehaviour {
	public int hp = 100;

	public void ApplyDamage(int damage, Vector3 velocity, float distance, int suffix) {
		if (hp <= 0)
			return;
		hp -= damage;
		if (hp <= 0)
			evgenel.olumsay++;
	}
}
