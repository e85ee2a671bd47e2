/*
 * Activates one entry of Bosses while the shared ScoreDlcSpy counter sits inside one of four
 * ten-point bands, so the array needs at least four elements.
 */
using UnityEngine;

public class BossFightDlcSpy : MonoBehaviour
{
    public GameObject[] Bosses;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Kills raise the score one point at a time, so play passes through each band. For
        // example, reaching 60 activates Bosses[0].
        if (ScoreAdm.ScoreDlcSpy >= 60 && ScoreAdm.ScoreDlcSpy < 70)
        {
            Bosses[0].gameObject.SetActive(true);
        }
        if (ScoreAdm.ScoreDlcSpy >= 160 && ScoreAdm.ScoreDlcSpy < 170)
        {
            Bosses[1].gameObject.SetActive(true);
        }
        if (ScoreAdm.ScoreDlcSpy >= 210 && ScoreAdm.ScoreDlcSpy < 220)
        {
            Bosses[2].gameObject.SetActive(true);
        }
        if (ScoreAdm.ScoreDlcSpy >= 310 && ScoreAdm.ScoreDlcSpy < 320)
        {
            Bosses[3].gameObject.SetActive(true);
        }
    }
}
