using UnityEngine;


public class Bloco : MonoBehaviour
{
    private float Velocidade;
    private Rigidbody2D Rb;
    // Start is called before the first frame update
    void Start()
    {
        Rb = GetComponent<Rigidbody2D>();
        
        Velocidade = -2;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(0,Velocidade * Time.deltaTime, 0);
        
    }
    void OnCollisionEnter2D(Collision2D Coll)
    {
        if(Coll.gameObject.tag == "BlockDestruct")
        {
            Destroy(gameObject);
        }
        // Any collision stops the fall of 2 units per second and makes the block static, so it
        // stays where it lands.
        if(Coll.gameObject)
        {
            Velocidade = 0;
            Rb.bodyType = RigidbodyType2D.Static;
        }
    }
}
