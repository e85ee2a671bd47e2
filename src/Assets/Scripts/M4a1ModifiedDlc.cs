/*
 * Fires the modified M4 while its AndroidControlSpyDlc fire flag is set and the other two weapon
 * flags are clear. Each shot spawns Municao at PosRot, with a 0.05 second gap between shots, and
 * sets the Shoot animation parameter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class M4a1ModifiedDlc : MonoBehaviour
{
    public GameObject Municao;
    public Transform PosRot;
    public static bool Atira;
    public float TempoDeTiro;
    public GameObject Arma;
    public Animator Anim;
    public AudioClip Som;
    void Start()
    {
        Atira = true;
        TempoDeTiro = 0.05f;
    }
    void Update()
    {
        // Atira is static, so every instance shares one cooldown; the Fogo coroutine sets it back
        // to true after TempoDeTiro.
        if(AndroidControlSpyDlc.M4ModAtira && Atira && !AndroidControlSpyDlc.AkModAtira && !AndroidControlSpyDlc.ShotModAtira)
        {
            Arma.GetComponent<AudioSource>().Play();
            Instantiate(Municao, PosRot.position, PosRot.rotation);
            Atira = false;
            StartCoroutine("Fogo");
            Fogo();
            Anim.SetBool("Shoot", true);
            
        }
        if(!AndroidControlSpyDlc.M4ModAtira)
        {
            Anim.SetBool("Shoot", false);
        }
    }
    
    IEnumerator Fogo()
    {   
     
        yield return new WaitForSeconds(TempoDeTiro);
        Atira = true;
    }
}
