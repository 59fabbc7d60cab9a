/*
 * Scales a bullet's damage by this body part's multiplier, passes it with the bullet's force, shot
 * distance and Suffix to a DamageManager, then plays hit audio and runs the base hit handling.
 */
using UnityEngine;

[RequireComponent(typeof(CapsuleCollider))]
public class Hit_Body : AS_BulletHiter {


	public int Suffix;
	public DamageManager damageManage;
	public float DamageMult = 1;

	void Start() {
		if(damageManage == null) {
			damageManage = RootObject.GetComponent<DamageManager>();
		}
	}

	override public void OnHit(RaycastHit hit, AS_Bullet bullet) {

		float distfall = Vector3.Distance(bullet.pointShoot, hit.point) ;
		Debug.Log(distfall);
		if(damageManage) {
			// The cast truncates, so damage 25 with multiplier 1.5 gives 37.
			int finalDamage = (int) (bullet.Damage * DamageMult);
			damageManage.ApplyDamage(finalDamage, bullet.transform.forward * bullet.HitForce, distfall, Suffix);
		}

		AddAudio(hit.point);
		

		base.OnHit(hit, bullet);
	}
}
