/*
 * Picks one scenery object at random in Start and keeps it active every frame.
 */
using UnityEngine;

public class Cenario : MonoBehaviour
{
    public GameObject[] Cenarios;
    public int IndiceCenario;
    public int DesseCen,ParaCen;

    void Start()
    {
      // The upper bound is exclusive: DesseCen 0 and ParaCen 3 pick 0, 1 or 2.
      IndiceCenario = Random.Range(DesseCen,ParaCen);  
    }

    // Update is called once per frame
    void Update()
    {
        Cenarios[IndiceCenario].gameObject.SetActive(true);
    }
}
