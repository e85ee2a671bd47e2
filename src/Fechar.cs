using UnityEngine;

public class Fechar : MonoBehaviour {


	public GameObject PainelInfo;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Public so a UI button can call it; PainelInfo must be assigned.
	/// </summary>
	public void FecharPainelInfo() {
		PainelInfo.SetActive (false);

	}
}
