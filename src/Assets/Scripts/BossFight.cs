/*
 * Activates one of four boss objects when ScoreAtual.Score falls inside a 50-point window starting
 * at 300, 600, 1000 or 1500.
 */
using UnityEngine;

public class BossFight : MonoBehaviour
{
    public GameObject[] Bosses;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // A score of 320 activates Bosses[0], but a jump from 290 straight to 360 never lands in
        // the window. Bosses needs at least four entries.
        if(ScoreAtual.Score >= 300 && ScoreAtual.Score < 350)
        {
            Bosses[0].gameObject.SetActive(true);
        }
        if(ScoreAtual.Score >= 600 && ScoreAtual.Score <650)
        {
            Bosses[1].gameObject.SetActive(true);
        }
        if(ScoreAtual.Score >= 1000 && ScoreAtual.Score < 1050)
        {
            Bosses[2].gameObject.SetActive(true);
        }
        if(ScoreAtual.Score >= 1500 && ScoreAtual.Score < 1550)
        {
            Bosses[3].gameObject.SetActive(true);
        }
    }
}
