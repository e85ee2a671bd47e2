using UnityEngine;

public class Explosion : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		Destroy (gameObject,2f);
	}
	void OnCollisionEnter2D(Collision2D Coll) {
		if (Coll.gameObject.tag == "Enemy") {
			// With the collider off, no further enemy takes Explosion damage from this one.
			GetComponent <CircleCollider2D> ().enabled = false;
		}
	}
}
