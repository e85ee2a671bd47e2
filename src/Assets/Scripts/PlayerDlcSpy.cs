/*
 * Tracks the DLC player's health and mirrors it to a slider every frame. Each death is counted in
 * GameOverDlcSpy.NGameOver, and the ZerouSpy scene loads once the static Zerou counter reaches 3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayerDlcSpy : MonoBehaviour
{
    public int Vida;
    public bool Dead;
    public Slider BarraDeVida;
    public static int Zerou;
    // Start is called before the first frame update
    void Start()
    {
        Vida = 100;
        Zerou = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if(Zerou >= 3)
        {
            SceneManager.LoadScene("ZerouSpy");
        }
        BarraDeVida.value = Vida;
        
        // Enemy hits take 10 each, so health goes from 100 to exactly 0 after ten hits.
        if(Vida == 0)
        {
            Dead = true;
        }
        if(Dead)
        {
            GameOverDlcSpy.NGameOver ++;
            Destroy(gameObject);
        }
    }
    void OnCollisionEnter2D(Collision2D Coll)
    {
        if(Coll.gameObject.tag == "Enemy")
        {
            
            Vida = Vida - 10;
        }
        if(Coll.gameObject.tag == "BossDlcSpy")
        {
            // A boss contact sets health straight to 0, so the next Update marks the player dead.
            Vida = 0;
        }
    }
}
