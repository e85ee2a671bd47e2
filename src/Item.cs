using UnityEngine;

public class Item : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnCollisionEnter2D(Collision2D Coll) {
		if (Coll.gameObject.tag == "Player") {
			Destroy (gameObject);
		}
		if (Coll.gameObject.tag == "Arpia") {
			transform.SetParent (Coll.gameObject.transform);
			// Without its Rigidbody2D, the item just follows the Arpia it is now parented to.
			Destroy (GetComponent <Rigidbody2D> ());
		}
	}
}
