/*
 * Runs a boss that moves right at 0.02 units per second and takes fixed damage per tagged
 * projectile, with a 0.05-second MatDano flash. On death it adds a point to ScoreAdm.ScoreDlcSpy
 * and increments PlayerDlcSpy.Zerou.
 */
using UnityEngine;
using System.Collections;

public class BossGoldenShark : MonoBehaviour
{
    public int vida;
    public Material MatNormal;
    public Material MatDano;
    // Use this for initialization
    void Start()
    {
        // 5000 vida takes 200 Explosion hits at 25 each, or 500 hits from 556Bullet.
        vida = 5000;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(0.02f * Time.deltaTime, 0, 0);
        if (vida <= 0)
        {
            ScoreAdm.ScoreDlcSpy = ScoreAdm.ScoreDlcSpy + 1;
            Destroy(this.gameObject);
            // This line still runs after Destroy, because Unity defers destroying the object until
            // the end of the frame.
            PlayerDlcSpy.Zerou = PlayerDlcSpy.Zerou + 1;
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
    IEnumerator Dano()
    {
        GetComponent<SpriteRenderer>().material = MatDano;
        yield return new WaitForSeconds(0.05f);
        GetComponent<SpriteRenderer>().material = MatNormal;
    }
}
