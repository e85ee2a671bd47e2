using UnityEngine;

public class PersonagemManager : MonoBehaviour
{
    public GameObject[] Personagem;
    public Transform PontoAparecer;

    // Start is called before the first frame update
    void Start()
    {
        // A missing "Personagem" key reads as 0. A saved index outside the Personagem array throws
        // before any character is activated.
        int IndiceDoPersonagem = PlayerPrefs.GetInt("Personagem");
        Personagem[IndiceDoPersonagem].gameObject.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
