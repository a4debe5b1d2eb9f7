/*
 * Spawns a projectile's visual effects as its children at start, then spawns an impact effect at
 * each collision.
 */
using UnityEngine;

public class ProjectileScript : MonoBehaviour {
    public GameObject impactParticle;
    public GameObject projectileParticle;
    public GameObject[] trailParticles;
    [HideInInspector]
    public Vector3 impactNormal; //Used to rotate impactparticle.

    void Start () {
        // The prefab reference is replaced by the spawned copy, and parenting it makes it follow
        // the projectile.
        projectileParticle = Instantiate (projectileParticle, transform.position, transform.rotation);
        projectileParticle.transform.parent = transform;
        if (trailParticles != null) {
            for (int i = 0; i < trailParticles.Length; i++) {
                trailParticles[i] = Instantiate (trailParticles[i], transform.position, transform.rotation);
                trailParticles[i].transform.parent = transform;
            }
        }
    }

    void OnCollisionEnter (Collision hit) {

        // The effect's up axis is turned to the first contact normal; for example, hitting a wall
        // whose normal is (0,0,-1) points it along -z.
        Instantiate (impactParticle, transform.position, Quaternion.FromToRotation (Vector3.up, hit.contacts[0].normal));
    }
}
