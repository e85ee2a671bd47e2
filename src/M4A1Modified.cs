using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class M4A1Modified : MonoBehaviour {

	public GameObject Municao;
	public Transform PosRot;
	/// <summary>
	/// Static, so all M4A1Modified instances share this cooldown flag.
	/// </summary>
	public static bool Atira;
	public float TempoDeTiro;
	public GameObject Arma;
	public Animator Anim;

	// Use this for initialization
	void Start () {
		// Reset here because static values outlive scene loads.
		Atira = true;
		// 0.04 s caps fire at 25 shots per second, and never more than one per frame.
		TempoDeTiro = 0.04f; 
		// Se o tempo de tiro for muito lento?, aumente TempoDeTiro, se for rapido, tire um pouco
		// do tempo de tiro;
	}

	// Update is called once per frame
	void Update () {

		// GetKey keeps firing while p is held, not once per press.
		if (Input.GetKey ("p") && Atira == true) {
			Instantiate (Municao, PosRot.position, PosRot.rotation);//Instanciando a munição e a
			Arma.GetComponent <AudioSource> ().Play();							//sua rotação em relação
																	//ao objeto
			Atira = false;											// Nessa posição, ele não pode atirar
			StartCoroutine ("Fogo");								//Chamada da coroutine (Esperar tempo)
			Fogo ();
			Anim.SetBool ("Shoot", true);//Ativa a animação de atira de maneira segura
		}
		if (Input.GetKeyUp ("p")) {
			Anim.SetBool ("Shoot", false); // Desativa a animação de tiro
		}
		if (AndroidControl.MobileFire == true && Atira == true) {
			Arma.GetComponent <AudioSource> ().Play();
			Instantiate (Municao, PosRot.position, PosRot.rotation);//Instanciando a munição e a
			//sua rotação em relação

			//ao objeto
			Atira = false;											// Nessa posição, ele não pode
			StartCoroutine ("Fogo");								//Chamada da coroutine (Esperar tempo)
			Fogo ();
			Anim.SetBool ("Shoot", true);
		}
		// Shoot is cleared only when neither the key nor MobileFire is active.
		if (AndroidControl.MobileFire == false && !Input.GetKey ("p")) {
			Anim.SetBool ("Shoot", false);
		}
	}
	IEnumerator Fogo() {											// Coroutine que faz necessita ser chamada
		yield return new WaitForSeconds (TempoDeTiro);					// Faz esperar um tempo para poder atirar
		Atira = true;											// Permite disparar
	}
}
