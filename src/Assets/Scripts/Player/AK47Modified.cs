/*
 * Uses the same firing logic as the AK47 script but keeps its own static Atira flag, so its
 * cooldown is separate from AK47's. Keyboard p or AndroidControl.MobileFire spawns Municao at
 * PosRot every 0.04 seconds, plays the weapon sound and sets Shoot.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AK47Modified : MonoBehaviour
{
    public GameObject Municao;
    public Transform PosRot;
    public static bool Atira;
    public float TempoDeTiro;
    public GameObject Arma;
    public Animator Anim;
    void Start()
    {
        Atira = true;
        TempoDeTiro = 0.04f;
    }
    void Update()
    {
        if(Input.GetKey("p") && Atira)
        {
            Instantiate(Municao, PosRot.position, PosRot.rotation);
            Arma.GetComponent<AudioSource>().Play();
            Atira = false;
            StartCoroutine("Fogo");
            Fogo();
            Anim.SetBool("Shoot", true);
            
        }
        if (Input.GetKeyUp("p"))
        {
            Anim.SetBool("Shoot", false);
        }

        if(AndroidControl.MobileFire && Atira)
        {
            Arma.GetComponent<AudioSource>().Play();
            Instantiate(Municao, PosRot.position, PosRot.rotation);
            Atira = false;
            StartCoroutine("Fogo");
            Fogo();
            Anim.SetBool("Shoot", true);
        }
        // Clears Shoot only when neither input is active. The GetKeyUp check above covers the
        // frame in which the key is released.
        if(!AndroidControl.MobileFire && !Input.GetKey("p"))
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
