/*
 * Provides button handlers for the main menu. Some load a scene by name, and the rest show or hide
 * the extras and DLC panels or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour {

	public GameObject MenuDosExtras;
	public GameObject MenuDasDlcs;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void Jogar() {
		// Each scene name must match a scene included in the build, or loading fails.
		SceneManager.LoadScene ("Game");
	}
	public void VoltarMenu() {
		SceneManager.LoadScene ("MenuInicial");
	}
	public void Sair() {
		Application.Quit ();
	}
	public void JogarSpy() {
		SceneManager.LoadScene ("DlcSpyGame");
	}

	public void MenuExtras() {
		MenuDosExtras.SetActive (true);
	}
	public void FecharMenuExtras() {
		MenuDosExtras.SetActive (false);
	}
	public void Tutorial() {
		SceneManager.LoadScene ("Tutorial");
	}
	public void CreditosFinais() {
		SceneManager.LoadScene ("Creditos");
	}
	public void AbrirMenuDasDlcs() {
		MenuDasDlcs.SetActive (true);
	}
	public void FecharMenuDasDlcs() {
		MenuDasDlcs.SetActive (false);

	}
}
