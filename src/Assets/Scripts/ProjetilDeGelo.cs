using UnityEngine;

public class ProjetilDeGelo : MonoBehaviour
{
    public GameObject Gelo;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// On any collision it leaves a Gelo instance at its own position and rotation, then removes
    /// itself.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D Coll)
    {
        if(Coll.gameObject)
        {
            Instantiate(Gelo, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }
}
