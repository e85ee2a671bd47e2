/*
 * Shows GameOverPainel once the static NGameOver counter reaches three, which Start resets to
 * zero. VoltarMenu restores normal time and loads the MenuInicial scene after half a second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameOverDlcSpy : MonoBehaviour
{
    public bool GameOverDlc;
    public static int NGameOver;
    public GameObject GameOverPainel;
    // Use this for initialization
    void Start()
    {
        NGameOver = 0;
        GameOverDlc = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (NGameOver >= 3)
        {
            GameOverDlc = true;
        }
        if (GameOverDlc == true)
        {
            GameOverPainel.SetActive(true);
        }
    }
    public void VoltarMenu()
    {
        StartCoroutine("RetornoMenu");
        RetornoMenu();
    }
    IEnumerator RetornoMenu()
    {
        // WaitForSeconds runs on scaled time, so the scale is reset to 1 first. At a scale of 0
        // the wait would never finish.
        Time.timeScale = 1f;
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene("MenuInicial");
    }
}
