using UnityEngine;

public class OpenLinks : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Opens the page in the system browser through Application.OpenURL.
	/// </summary>
	public void OpenFacebook() {
		Application.OpenURL ("https://www.facebook.com/MelnoTor/");
	}
}
