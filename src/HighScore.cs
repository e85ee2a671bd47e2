using UnityEngine;
using UnityEngine.UI;

public class HighScore : MonoBehaviour {

	public Text ScoreFinal;
	public int NumberScoreFinal;
	// Use this for initialization
	void Start () {
		// GetInt returns 0 when no HighScore has been saved yet.
		NumberScoreFinal = PlayerPrefs.GetInt ("HighScore");
		ScoreFinal.text = "Score: " + NumberScoreFinal;

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
