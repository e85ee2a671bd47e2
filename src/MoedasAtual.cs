using UnityEngine;
using UnityEngine.UI;

public class MoedasAtual : MonoBehaviour {

	public static int NMoedas;
	public Text TextoNMoedas;
	public Text MoedasDaCena;
	public int MoedasDoMenu;
	// Use this for initialization
	void Start () {
		NMoedas = PlayerPrefs.GetInt ("Moedas");
	}
	
	// Update is called once per frame
	void Update () {
		TextoNMoedas.text = string.Empty + NMoedas;
		// Saved every frame, so any change to the static NMoedas is kept.
		PlayerPrefs.SetInt ("Moedas",NMoedas);
		MoedasDaCena.text = " MoedasColetadas" + NMoedas;
	}
}
