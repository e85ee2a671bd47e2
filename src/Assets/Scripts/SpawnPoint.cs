/*
 * Spawns enemies one at a time at PontoDeSpawn. Whenever PodeSpawn is true, it picks a random
 * index, instantiates that Inimigos prefab, then waits in Spawn for a random whole number of
 * seconds before allowing the next one. The upper bound of the index range grows with
 * ScoreAtual.Score.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnPoint : MonoBehaviour
{
    public Transform PontoDeSpawn;
    public GameObject[] Inimigos;
    public bool PodeSpawn;
    public int TempoDeSpawn;
    public int IndiceInimigo;
    public int DesseIndice;
    public int ParaIndice;
    public int DesseTempo;
    public int ParaTempo;

    // Start is called before the first frame update
    void Start()
    {
        PodeSpawn = true;
        // Starts at 1, so with DesseIndice at 0 only Inimigos[0] can appear until the score passes
        // 10.
        ParaIndice = 1;
    }

    // Update is called once per frame
    void Update()
    {
        if (PodeSpawn)
        {
            // Integer Random.Range excludes its maximum, so a ParaIndice of 3 allows indexes up to
            // 2.
            IndiceInimigo = Random.Range(DesseIndice, ParaIndice);
            Instantiate(Inimigos[IndiceInimigo], PontoDeSpawn.position, PontoDeSpawn.rotation);
            PodeSpawn = false;
            // Also an integer range, so with DesseTempo 2 and ParaTempo 5 the wait is 2, 3 or 4
            // seconds.
            TempoDeSpawn = Random.Range(DesseTempo, ParaTempo);
            StartCoroutine("Spawn");

            Spawn();
        }

        // The checks run in ascending order every frame and the last true one wins. For example, a
        // score of 45 passes >10, >25, >30 and >40, leaving ParaIndice at 5.
        if(ScoreAtual.Score > 10)
        {
            ParaIndice = 2;
        }
        if(ScoreAtual.Score > 25)
        {
            ParaIndice = 3;
        }
        if(ScoreAtual.Score > 30)
        {
            ParaIndice = 4;
        }
        if(ScoreAtual.Score > 40)
        {
            ParaIndice = 5;
        }
        if(ScoreAtual.Score > 50)
        {
            ParaIndice = 6;
        }
        if(ScoreAtual.Score > 60)
        {
            ParaIndice = 7;
        }
        if(ScoreAtual.Score > 70)
        {
            ParaIndice = 8;
        }
        if(ScoreAtual.Score > 80)
        {
            ParaIndice = 9;
        }
        if(ScoreAtual.Score > 110)
        {
            ParaIndice = 10;
        }
        // Checked last, so once BossCarabydis.BossDead is true ParaIndice is 14 whatever the
        // score, and Inimigos then needs at least 14 entries.
        if(BossCarabydis.BossDead)
        {
            ParaIndice = 14;
        }
    }
    IEnumerator Spawn()
    {
        yield return new WaitForSeconds(TempoDeSpawn);
        PodeSpawn = true;
    }
}
