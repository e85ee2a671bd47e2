/*
 * Fires Municao from PosRot while AndroidControlSpyDlc.AkModAtira is set and the other two
 * modified weapon flags are clear. Each shot plays Arma's AudioSource, sets the Shoot animation
 * and closes the static Atira gate, which Fogo reopens after TempoDeTiro. Releasing the flag
 * clears Shoot.
 */
using UnityEngine;
using System.Collections;

public class ak47ModifiedDlc : MonoBehaviour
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
        // A 0.04-second delay caps fire at about 25 shots per second, or fewer when frames take
        // longer than that.
        TempoDeTiro = 0.04f;
    }
    void Update()
    {
        if (AndroidControlSpyDlc.AkModAtira == true && Atira == true && AndroidControlSpyDlc.M4ModAtira == false && AndroidControlSpyDlc.ShotModAtira == false)
        {
            Arma.GetComponent<AudioSource>().Play();
            Instantiate(Municao, PosRot.position, PosRot.rotation);
            Atira = false;
            StartCoroutine("Fogo");
            Fogo();
            Anim.SetBool("Shoot", true);
        }
        if (AndroidControlSpyDlc.AkModAtira == false)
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
