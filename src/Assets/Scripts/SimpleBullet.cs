/*
 * Sets the projectile's y speed along world y to Velocidade every frame, keeping its x speed,
 * whatever its spawn rotation. It is destroyed on touching an object tagged Enemy, BossDlcSpy or
 * Arpia, or by the 3 second timed Destroy requested from Update.
 */
using UnityEngine;

public class SimpleBullet : MonoBehaviour
{
    public Rigidbody2D Rb;
    public float Velocidade;
    // Start is called before the first frame update
    void Start()
    {
        Rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        Vector2 Movimento = Rb.velocity;
        Movimento.y = Velocidade;
        Rb.velocity = Movimento;

        Destroy(gameObject, 3);
    }
    private void OnCollisionEnter2D(Collision2D Coll)
    {
        if(Coll.gameObject.tag == "Enemy")
        {
            Destroy(gameObject);
        }
        if(Coll.gameObject.tag == "BossDlcSpy")
        {
            Destroy(gameObject);
        }
        if(Coll.gameObject.tag == "Arpia")
        {
            Destroy(gameObject);
        }
    }
}
