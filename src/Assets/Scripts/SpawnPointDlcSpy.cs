/*
 * Spawns a random enemy prefab at PontoDeSpawn, then waits a random number of whole seconds in the
 * Spawn coroutine before the next spawn. The pool of prefabs that can spawn widens as the shared
 * ScoreAdm.ScoreDlcSpy rises.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SpawnPointDlcSpy : MonoBehaviour
{
    public Transform PontoDeSpawn;
    public GameObject[] Inimigos;
    public bool PodeSpawn;
    public int TempoDeSpawn;
    public int IndiceInimigo;
    public int DesseIndice,ParaIndice;
    public int DesseTempo,ParaTempo;
    // Start is called before the first frame update
    void Start()
    {
        PodeSpawn = true;
        // Only index 0 can spawn at first, because the int upper bound of Random.Range is
        // exclusive.
        ParaIndice = 1;
    }

    // Update is called once per frame
    void Update()
    {
        if(PodeSpawn)
        {
            IndiceInimigo = Random.Range(DesseIndice,ParaIndice);
            Instantiate(Inimigos[IndiceInimigo],PontoDeSpawn.position,PontoDeSpawn.rotation);
            PodeSpawn = false;
            TempoDeSpawn = Random.Range(DesseTempo,ParaTempo);
            StartCoroutine("Spawn");
            Spawn();
        } 
        // The checks run in rising order, so the highest threshold passed wins. A score of 23 ends
        // with ParaIndice 5, which allows indices 0 to 4.
        if(ScoreAdm.ScoreDlcSpy>5)
        {
            ParaIndice = 2;
        }
        if(ScoreAdm.ScoreDlcSpy>10)
        {
            ParaIndice = 3;
        }
        if(ScoreAdm.ScoreDlcSpy>15)
        {
            ParaIndice = 4;
        }
        if(ScoreAdm.ScoreDlcSpy>20)
        {
            ParaIndice = 5;
        }
        if(ScoreAdm.ScoreDlcSpy>25)
        {
            ParaIndice = 6;
        }
        if(ScoreAdm.ScoreDlcSpy>30)
        {
            ParaIndice = 7;
        }
        if(ScoreAdm.ScoreDlcSpy>35)
        {
            ParaIndice = 8;
        }
        if(ScoreAdm.ScoreDlcSpy>40)
        {
            ParaIndice = 9;
        }

        if(ScoreAdm.ScoreDlcSpy>50)
        {
            // Above 50 every prefab can spawn. Below that, Inimigos needs at least nine entries
            // once the score passes 40.
            ParaIndice = Inimigos.Length;
        }

    }

    IEnumerator Spawn()
    {
         yield return new WaitForSeconds(TempoDeSpawn);
        PodeSpawn = true;
    }
}
