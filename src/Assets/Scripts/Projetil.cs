using UnityEngine;

public class Projetil : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// This projectile is destroyed on any collision, whatever it hits.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D Coll)
    {
        if(Coll.gameObject)
        {
            Destroy(gameObject);
        }
    }
}
