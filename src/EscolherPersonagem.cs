using UnityEngine;

public class EscolherPersonagem : MonoBehaviour {

	public static int IndicePersonagem;
	public GameObject[] Personagens; //Variavel usada para indicar o numero de personagens
	public GameObject Mostrar;
	public Transform PontoAparecer;

	void Start () {
		IndicePersonagem = 0; // Indica que começara com o personagem de indice 0

	}


	void Update () {
		// PlayerPrefs.SetInt only caches the value; it reaches disk on quit or PlayerPrefs.Save.
		PlayerPrefs.SetInt ("Personagem",IndicePersonagem); //Diz que sempre que mudarmos de personagem, a indice recebera essa alteração

		// Destroyed objects compare as null, so destroying Mostrar makes this spawn the newly
		// selected character.
		if (!Mostrar) { //Se não houver nada em mostrar, nos iremos instanciar o que está na posição do indice do personagem
			Mostrar = Instantiate (Personagens [IndicePersonagem], PontoAparecer.position, Quaternion.identity);
		}
	}

	/// <summary>
	/// With 3 characters, index 2 steps to 3 and wraps to 0; going left, 0 becomes -1 and wraps to
	/// 2.
	/// </summary>
	public void ParaDireita() {
		IndicePersonagem++; //Bota mais um no indice de personagens
		if (IndicePersonagem >= Personagens.Length) {  //Se o Indice for maior que o tamanho de personagens, colocaremos o indice para retornar para zero, logo mais um impede erro
			IndicePersonagem = 0;

		}
		Destroy (Mostrar); //Destroi o personagem anterior
	}

	public void ParaEsquerda() {
		IndicePersonagem--;//Tira um no indice de personagens
		if (IndicePersonagem <0) { //Se o indice ficar abaixo de zero, ele diz para ir pro ultimo personagem
			IndicePersonagem = Personagens.Length - 1;

		}
		Destroy (Mostrar); //Destroi o personagem anterior
	}


}
