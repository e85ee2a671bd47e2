using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the spy-mode kill score and shows it in text.
/// </summary>
public class ScoreAdm : MonoBehaviour
{
    public Text ScoreDlcSpyText;
    public static int ScoreDlcSpy;
    // Start is called before the first frame update
    void Start()
    {
        // Static, so it resets here on each scene load.
        ScoreDlcSpy = 0;
    }

    // Update is called once per frame
    void Update()
    {
        ScoreDlcSpyText.text = "" + ScoreDlcSpy;
    }
}
