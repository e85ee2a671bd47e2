/*
 * Watches the shared Player.Dead flag and reveals TelaGameOver two seconds after it is set. Its
 * buttons reload the game or return to the menu.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOver : MonoBehaviour {

	public GameObject TelaGameOver;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Player.Dead) {
			StartCoroutine ("FimJogo");
			FimJogo ();
		}
	}
	IEnumerator FimJogo() {
		yield return new WaitForSeconds (2);
		TelaGameOver.SetActive (true);
	}

	public void JogarNovamente() {
		SceneManager.LoadScene ("Game");
		// The static flag outlives the reload, and without clearing it the new scene would go
		// straight to game over.
		Player.Dead = false;
	}
	public void VoltarMenu() {
		StartCoroutine ("RetornoMenu");
		RetornoMenu ();
	}
	IEnumerator RetornoMenu() {
		yield return new WaitForSeconds (0.5f);
		SceneManager.LoadScene ("MenuInicial");
	}
}
