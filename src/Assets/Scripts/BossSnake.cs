/*
 * Runs the weakest boss, with 2000 health, descending at 0.1 units per second. Tagged hits
 * subtract fixed damage and trigger a flash in Dano. Update awards 50 points and destroys the boss
 * once vida reaches zero or below.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BossSnake : MonoBehaviour
{
    public int vida;
    public int Pontos;
    public Material MatNormal;
    public Material MatDano;
    // Start is called before the first frame update
    void Start()
    {
        vida = 2000;
        Pontos = 50;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(0,-0.1f * Time.deltaTime,0);
        if(vida <= 0)
        {
            ScoreAtual.Score = ScoreAtual.Score + Pontos;
            
            Destroy(gameObject);
        }
    }
    void OnCollisionEnter2D(Collision2D Coll)
    {
        if(Coll.gameObject.tag == "Bullet")
        {
            StartCoroutine("Dano");
            Dano();
            // It takes 2000 / 8 = 250 plain bullet hits to kill it; explosions at 25 damage need
            // 80.
            vida = vida - 8;
        }
        if(Coll.gameObject.tag == "556Bullet")
        {
            StartCoroutine("Dano");
            Dano();
            vida = vida - 10;
        }
        if(Coll.gameObject.tag == "Explosion")
        {
            StartCoroutine("Dano");
            Dano();
            vida = vida - 25;
        }
       
        if(Coll.gameObject.tag == "PontoTBullet")
        {
            StartCoroutine("Dano");
            Dano();
            vida = vida - 15;
        }
       
        if(Coll.gameObject.tag == "CampoElectro")
        {
            // Any single such contact kills it, since 8000 is four times the starting health.
            vida = vida - 8000;
        }
        if(Coll.gameObject.tag == "Concreto")
        {
            // Contact with an object tagged Concreto sets the static Player.Dead flag instead of
            // damaging the boss.
            Player.Dead = true;
        }
    }

    IEnumerator Dano()
    {
        GetComponent<SpriteRenderer>().material = MatDano;
        yield return new WaitForSeconds(0.05f);
        GetComponent<SpriteRenderer>().material = MatNormal;
    } 

}
