using UnityEngine;
using UnityEngine.UI;

public class ScoreAtual : MonoBehaviour
{
    public static int Score;
    public Text TextoScore;
    public Text ScoreDaCena;

    // Start is called before the first frame update
    void Start()
    {
        // Score is static and starts again at 0 each time this component starts.
        Score = 0;
    }

    // Update is called once per frame
    void Update()
    {
        TextoScore.text = string.Empty + Score;

        // A missing HighScore key reads as 0. The stored best is raised on any frame where the
        // live score beats it.
        if(Score > PlayerPrefs.GetInt("HighScore"))
        {
            PlayerPrefs.SetInt("HighScore", Score);
        }

        ScoreDaCena.text = "Score: " + Score;
    }
}
