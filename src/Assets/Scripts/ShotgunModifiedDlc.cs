/*
 * Fires the modified shotgun while AndroidControlSpyDlc.ShotModAtira is set and the M4 and AK
 * flags are clear. Each shot spawns Municao at PosRot, with a 0.2 second cooldown, and sets the
 * Shoot animator bool.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShotgunModifiedDlc : MonoBehaviour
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
        TempoDeTiro = 0.2f;
    }
    void Update()
    {
        // Both other weapon flags must be false, so holding this and another weapon button
        // together stops this gun from firing.
        if(AndroidControlSpyDlc.ShotModAtira && Atira && !AndroidControlSpyDlc.M4ModAtira && !AndroidControlSpyDlc.AkModAtira)
        {
            Arma.GetComponent<AudioSource>().Play();
            Instantiate(Municao, PosRot.position, PosRot.rotation);
            Atira = false;
            StartCoroutine("Fogo");
            Fogo();
            Anim.SetBool("Shoot", true);
            
        }
        if(!AndroidControlSpyDlc.ShotModAtira)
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
