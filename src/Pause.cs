/*
 * Applies the static Paused flag each frame, zeroing time scale and showing the panel while it is
 * set.
 */
using UnityEngine;

public class Pause : MonoBehaviour {

	public static bool Paused;
	public GameObject PausePainel;
	// Use this for initialization
	void Start () {
		Paused = false;
		// Entering the scene also resets the player's static speed and jump force.
		Player.Velocidade = 4f;
		Player.ForcaPulo = 6f;
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Paused == true) {
			Time.timeScale = 0;
			PausePainel.SetActive (true);
		}
		if (Paused == false) {
			Time.timeScale = 1;
			PausePainel.SetActive (false);
		}
	}
	public void PauseMenu() {
		Paused = true;
	}

	public void Despause() {
		Paused = false;
	}
		
}
