/*
 * Pushes a grenade along y at Velocidade each frame, keeping its x velocity, and removes it after
 * five seconds. Hitting an Enemy or Arpia-tagged object spawns the Explosion prefab there and
 * destroys the grenade.
 */
using UnityEngine;

public class GranadeBullet : MonoBehaviour {

	public Rigidbody2D Rb;
	public float Velocidade;
	public GameObject Explosion;

	// Use this for initialization
	void Start () {
		Rb = GetComponent <Rigidbody2D> ();
	}
	
	// Update is called once per frame
	void Update () {
		Vector2 Vel = Rb.velocity;
		Vel.y = Velocidade;
		Rb.velocity = Vel;

		Destroy (gameObject, 5f);
	}
	void OnCollisionEnter2D(Collision2D Coll) {
		if (Coll.gameObject.tag == "Enemy") {
			Instantiate (Explosion, gameObject.transform.position, gameObject.transform.rotation);
			Destroy (gameObject);
		}
		if (Coll.gameObject.tag == "Arpia") {
			Instantiate (Explosion, gameObject.transform.position, gameObject.transform.rotation);
			Destroy (gameObject);
		}
	}
}
