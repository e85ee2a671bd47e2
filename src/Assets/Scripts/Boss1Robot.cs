/*
 * Drives a boss that drifts slowly downward and fires a Projetil from PosRot every three seconds.
 * Tagged projectiles lower vida and flash MatDano for 0.05 seconds. Once vida reaches zero or
 * below, Update spawns Explosion at PosRot and removes the boss without touching ScoreAdm.
 */
using UnityEngine;
using System.Collections;

public class Boss1Robot : MonoBehaviour
{
    public int vida;
    public Material MatNormal;
    public Material MatDano;
    public GameObject Projetil;
    public GameObject Explosion;
    public Transform PosRot;
    public bool Atira;

    // Use this for initialization
    void Start()
    {
        Atira = true;
        // 3000 vida takes 375 Bullet hits at 8 damage each, or 120 Explosion hits at 25 each.
        vida = 3000;
    }

    // Update is called once per frame
    void Update()
    {
        if (vida <= 0)
        {
            Instantiate(Explosion, PosRot.position, PosRot.rotation);
            Destroy(this.gameObject);
        }
        transform.Translate(0, -0.02f * Time.deltaTime, 0);
        // Atira is a cooldown gate. It is cleared right after a shot, and only Fogo sets it back,
        // so one projectile spawns per three-second cycle instead of one per frame.
        if (Atira == true)
        {
            Instantiate(Projetil, PosRot.position, PosRot.rotation);
            Atira = false;
            StartCoroutine("Fogo");
            Fogo();
        }
    }
    void OnCollisionEnter2D(Collision2D Coll)
    {
        if (Coll.gameObject.tag == "Bullet")
        {
            StartCoroutine("Dano");
            Dano();
            vida = vida - 8;
        }
        if (Coll.gameObject.tag == "556Bullet")
        {
            StartCoroutine("Dano");
            Dano();
            vida = vida - 10;
        }
        if (Coll.gameObject.tag == "Explosion")
        {
            StartCoroutine("Dano");
            Dano();
            vida = vida - 25;
        }
        if (Coll.gameObject.tag == "PontoTBullet")
        {
            StartCoroutine("Dano");
            Dano();
            vida = vida - 15;
        }
    }
    public IEnumerator Fogo()
    {
        yield return new WaitForSeconds(3);
        Atira = true;
    }
    IEnumerator Dano()
    {
        GetComponent<SpriteRenderer>().material = MatDano;
        yield return new WaitForSeconds(0.05f);
        GetComponent<SpriteRenderer>().material = MatNormal;
    }
}
