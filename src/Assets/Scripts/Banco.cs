using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the saved coin count plus any amount preset in MoedasFinal.
/// </summary>
public class Banco : MonoBehaviour
{
   public Text TextoMoedasNoBanco;
   public int NMoedasNoBanco;
   public int MoedasFinal;
    // Start is called before the first frame update
    void Start()
    {
        // Returns 0 when the key has never been saved.
        NMoedasNoBanco = PlayerPrefs.GetInt("Moedas");
        MoedasFinal = MoedasFinal + NMoedasNoBanco;
       
    }

    // Update is called once per frame
    void Update()
    {
        TextoMoedasNoBanco.text = "" + MoedasFinal;   
    }

    public void Comprar()
    {
        // Changes only the in-memory total.
        MoedasFinal = MoedasFinal -1;
    }
}
