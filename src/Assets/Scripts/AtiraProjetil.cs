using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fires one Projetil from PosRot, then waits 3 seconds before firing again.
/// </summary>
public class AtiraProjetil : MonoBehaviour
{
    public GameObject Projetil;
    public Transform PosRot;
    public bool Atira;
    // Start is called before the first frame update
    void Start()
    {
        Atira = true;
       
    }

    // Update is called once per frame
    void Update()
    {
        if(Atira)
        {
           
            Instantiate(this.Projetil, PosRot.position, PosRot.rotation);
            // Stays false until Fogo finishes waiting, which blocks firing on every frame in
            // between.
            Atira = false;
            StartCoroutine("Fogo");
            Fogo();
        }
    }
     public IEnumerator Fogo()
    {   
     
        yield return new WaitForSeconds(3);
        Atira = true;
    }
}
