using UnityEngine;

public class Fragmentoide : MonoBehaviour {

	public GameObject[] Fragmentos;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// Falls 0.8 units per second and is removed about 20 s after spawning.
		transform.Translate (0, -0.8f * Time.deltaTime, 0);
		Destroy (gameObject, 20f);
	}
	void OnCollisionEnter2D(Collision2D Coll) {

		
	}
}
