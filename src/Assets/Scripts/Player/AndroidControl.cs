/*
 * Holds static input flags that on-screen buttons set through paired public methods, one setting a
 * flag true and its partner setting it false. Weapon scripts such as AK47 read MobileFire every
 * frame.
 */
using UnityEngine;

public class AndroidControl : MonoBehaviour
{
    /// <summary>
    /// These are static, so any reader sees the latest button state without holding a reference to
    /// this component.
    /// </summary>
    public static bool MobileJump;
    public static bool MobileFire;
    public static bool Direita;
    public static bool Esquerda;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void PodePular()
    {
        MobileJump = true;
    }
     public void NaoPodePular()
    {
        MobileJump = false;
    }
    public void PodeDireita()
    {
        Direita = true;
    }
    public void NaoPodeDireita()
    {
        Direita = false;
    }
    public void PodeEsquerda()
    {
        Esquerda = true;
    }
    public void NaoPodeEsquerda()
    {
        Esquerda = false;
    }
    public void PodeAtirar()
    {
        MobileFire = true;
    }
    public void NaoPodeAtirar()
    {
        MobileFire = false;
    }
}
