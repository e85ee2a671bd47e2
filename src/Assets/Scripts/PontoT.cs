/*
 * Fires automatically while P is held or the mobile fire flag is set: each frame with the static
 * Atira gate open spawns Municao at PosRot and plays the sound. Fogo reopens the gate 0.1 seconds
 * after each shot, so it fires at most about ten times per second. The Shoot animator bool stays
 * true while either input is active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PontoT : MonoBehaviour
{
    public GameObject Municao;
    public Transform PosRot;
    /// <summary>
    /// Static and shared; Player resets it to true on the PontoT pickup.
    /// </summary>
    public static bool Atira;
    public float TempoDeTiro;
    public GameObject Arma;
    public Animator Anim;

    // Start is called before the first frame update
    void Start()
    {
        Atira = true;
    }

    // Update is called once per frame
    void Update()
    {
        // GetKey is true on every frame the key is held, unlike GetKeyDown, and that is what makes
        // this weapon repeat.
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
        if (AndroidControl.MobileFire && Atira)
        {
            Arma.GetComponent<AudioSource>().Play();
            Instantiate(Municao, PosRot.position, PosRot.rotation);
            Atira = false;
            StartCoroutine("Fogo");

            Fogo();
            Anim.SetBool("Shoot", true);
        }
        
        if (!AndroidControl.MobileFire && !Input.GetKey("p"))
        {
            Anim.SetBool("Shoot", false);
        }
    }
    IEnumerator Fogo()
    {
        yield return new WaitForSeconds(0.1f);
        Atira = true;
    }
}
