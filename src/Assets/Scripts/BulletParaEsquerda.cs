/*
 * Pushes a projectile leftward each frame by setting its Rigidbody2D x velocity to minus
 * Velocidade. It is removed on hitting an Enemy, BossDlcSpy or Arpia tag, or about three seconds
 * after it starts.
 */
using UnityEngine;

public class BulletParaEsquerda : MonoBehaviour
{
    public Rigidbody2D Rb;
    public float Velocidade;

    // Use this for initialization
    void Start()
    {
        Rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        Vector2 LaserVelocity = Rb.velocity;
        // The value is negated, so a positive Velocidade moves the shot left while y velocity is
        // left untouched.
        LaserVelocity.x = -Velocidade;
        Rb.velocity = LaserVelocity;
        Destroy(this.gameObject, 3);
    }
    void OnCollisionEnter2D(Collision2D Coll)
    {
        if (Coll.gameObject.tag == "Enemy")
        {
            Destroy(this.gameObject);
        }
        if (Coll.gameObject.tag == "BossDlcSpy")
        {
            Destroy(this.gameObject);
        }
        if (Coll.gameObject.tag == "Arpia")
        {
            Destroy(this.gameObject);
        }
    }
}
