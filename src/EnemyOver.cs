using UnityEngine;

public class EnemyOver : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Game over when any Enemy-tagged collider enters this trigger.
	/// </summary>
	void OnTriggerEnter2D(Collider2D Coll) {
		if (Coll.gameObject.tag == "Enemy") {
			Player.Dead = true;
		}
	}
}
