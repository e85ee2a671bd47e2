/*
 * Moves an enemy slowly down and, once its health runs out, turns it into a falling hazard: it is
 * retagged BlockDestruct, put on layer 12, falls faster and enables its trail and sound. Any such
 * enemy that touches a BlockDestruct object spawns Explosao and removes itself.
 */
using UnityEngine;

public class EnemyDeFogo : MonoBehaviour {

	public int vida;
	public GameObject Explosao; 

	// Use this for initialization
	void Start () {
		vida = 25;
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (0, -0.5f*Time.deltaTime, 0);

		if (vida <= 0) {
			gameObject.tag = "BlockDestruct";
			gameObject.layer = 12;
			// Added to the base drift, this gives a dead enemy a fall of 3.5 units per second.
			transform.Translate (0, -3f*Time.deltaTime, 0);
			Destroy(gameObject, 5);
			gameObject.GetComponent <TrailRenderer> ().enabled = true;
			gameObject.GetComponent <AudioSource> ().enabled = true;
		}
	}
	void OnCollisionEnter2D(Collision2D Coll) {

		if(Coll.gameObject.tag == "Bullet")  {
			vida -= 8;
		}
		if(Coll.gameObject.tag == "556Bullet") {
			vida -= 10;
		}
		if(Coll.gameObject.tag == "Explosion") {
			vida -= 25;
		}
		if(Coll.gameObject.tag == "PontoTBullet") {
			vida -= 15;
		}
			if(Coll.gameObject.tag == "CampoElectro") {
			vida -= 8000;
		}
		if (Coll.gameObject.tag == "Bloco") {
			Destroy (gameObject);
		}
		if (Coll.gameObject.tag == "BlockDestruct") {
			Instantiate (Explosao, gameObject.transform.position, gameObject.transform.rotation);
			Debug.Log ("É o Rock das aranha");
			Destroy (gameObject);
		}
		if (Coll.gameObject.tag == "Impedidor") {
			Destroy (gameObject);
		}
	}
}
