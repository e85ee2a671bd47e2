/*
 * Drives the player character each frame. Horizontal speed comes from the Horizontal axis or the
 * AndroidControl direction flags, and the sprite faces the last move direction. Space or the
 * mobile jump flag sets a vertical speed once, and jumping is allowed again only after vertical
 * speed is zero. The Walk and Jump animator parameters follow the velocity. Touching Enemy or
 * Projetil sets the static Dead flag, which Update then applies every frame. Coin contact raises
 * MoedasAtual.NMoedas, and a weapon pickup enables one entry of Armas and disables the other
 * twelve.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    /// <summary>
    /// Filled in Start from this object's own Rigidbody2D, replacing any Inspector assignment.
    /// </summary>
    public Rigidbody2D Rb;
    /// <summary>
    /// Static horizontal speed, 4 at Start. Death sets it to 0, which also stops the mobile
    /// direction methods, since they use it.
    /// </summary>
    public static float Velocidade;
    /// <summary>
    /// The vertical speed a jump sets: 6 at Start and 0 once dead.
    /// </summary>
    public static float ForcaPulo;
    /// <summary>
    /// True on any frame with nonzero vertical speed; it stands in for ground contact.
    /// </summary>
    public bool InAir;
    /// <summary>
    /// Counts jumps since vertical speed was last zero. A jump needs it below 1, so only one jump
    /// is possible in the air.
    /// </summary>
    public int NPulo;
    public Animator Anim;
    /// <summary>
    /// The pickup handlers index this from 0 to 12, so it needs at least 13 entries.
    /// </summary>
    public GameObject[] Armas;
    public GameObject Mao;
    /// <summary>
    /// Static and reset to false only in Start, so once set it stays set until a Player's Start
    /// runs again.
    /// </summary>
    public static bool Dead;

    // Start is called before the first frame update
    void Start()
    {
        Velocidade = 4f;
        ForcaPulo = 6f;

        Rb = GetComponent<Rigidbody2D>();
        Anim = GetComponent<Animator>();
        Dead = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Only x is replaced, so the y speed from gravity or a jump carries through. For example,
        // an axis value of 0.5 gives x = 4 * 0.5 = 2.
        Vector2 Movimento = Rb.velocity;
        Movimento.x = Velocidade * Input.GetAxis("Horizontal");
        Rb.velocity = Movimento;

        // With the axis at 0 the scale is left alone, so the character keeps facing its last
        // direction.
        if (Input.GetAxis("Horizontal") != 0)
        {
            if (Input.GetAxis("Horizontal") > 0)
            {
                Vector2 Direita = Rb.transform.localScale;
                // The x scale is set to 5 or -5 rather than negated, so its size is always 5 and
                // only its sign flips.
                Direita.x = 5;
                Rb.transform.localScale = Direita;
            }
            else
            {
                Vector2 Esquerda = Rb.transform.localScale;
                Esquerda.x = -5;
                Rb.transform.localScale = Esquerda;
            }
        }

        // Acts only on the frame Space goes down, and only while NPulo is 0. Setting y directly
        // gives the same jump speed whatever the current fall speed.
        if (Input.GetKeyDown(KeyCode.Space) && NPulo < 1)
        {
            Vector2 Salto = Rb.velocity;
            Salto.y = ForcaPulo;
            Rb.velocity = Salto;
            NPulo++;
        }
        // Being on the ground is inferred from exactly zero vertical speed, not from a contact
        // check.
        if(Rb.velocity.y != 0)
        {
            InAir = true;
        }
        else
        {
            InAir = false;
        }
        // This comes after the jump check, so a jump made this frame still counts until vertical
        // speed returns to zero.
        if(InAir == false)
        {
            NPulo = 0;
        }

        // Walk is set to 1 or 0 depending on whether horizontal speed is nonzero; it does not
        // scale with speed.
        if(Rb.velocity.x != 0)
        {
            Anim.SetFloat("Walk", 1);
        }
        else
        {
            Anim.SetFloat("Walk", 0);
        }
        if(Rb.velocity.y != 0)
        {
            Anim.SetBool("Jump", true);
        }
        else
        {
            Anim.SetBool("Jump", false);
        }

        // Runs every frame while Dead is set. It plays the death animation, moves the object to
        // layer 15, hides Mao and zeroes both speeds, so later movement input sets x to 0 and
        // jumps set y to 0.
        if(Dead)
        {
            Anim.SetBool("Dead", true);
            gameObject.layer = 15;
            Mao.SetActive(false);
            Velocidade = 0f;
            ForcaPulo = 0f;
        }

        // These flags are read after the keyboard code, so on a frame where one is set, its
        // velocity, Walk value and facing replace what the keyboard step wrote.
        if(AndroidControl.MobileJump)
        {
            AndroidJump();
        }
        if(AndroidControl.Direita)
        {
            AndroidDireita();
        }
        if(AndroidControl.Direita)
        {
            AndroidDireita();
        }
        if(AndroidControl.Esquerda)
        {
            AndroidEsquerda();
        }
    }
    /// <summary>
    /// Each tag check is a separate if, and an object has one tag, so one contact matches at most
    /// one block. None of the blocks destroys the other object.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D Coll)
    {
        //Inimigos
        if(Coll.gameObject.tag == "Enemy")
        {
            // Hitting an Enemy or Projetil tagged object only sets Dead; Update applies the
            // effects the next time it runs.
            Dead = true;
        }
        if(Coll.gameObject.tag == "Projetil")
        {
            Dead = true;
        }

        //Moedas
        if(Coll.gameObject.tag == "BeanCoin")
        {
            // Adds one per collision entry; the coin object itself is left untouched here.
            MoedasAtual.NMoedas++;
        }

        //Armas
        if(Coll.gameObject.tag == "SimplePistol")
        {
            // Each weapon block first sets that weapon's static Atira to true, because
            // deactivating a weapon object stops its running Fogo coroutine and could leave the
            // flag false. It then activates one Armas entry and deactivates the other twelve.
            SimplePistol.Atira = true;
            Armas[0].SetActive(true);
            Armas[1].SetActive(false);
            Armas[2].SetActive(false);
            Armas[3].SetActive(false);
            Armas[4].SetActive(false);
            Armas[5].SetActive(false);
            Armas[6].SetActive(false);
            Armas[7].SetActive(false);
            Armas[8].SetActive(false);
            Armas[9].SetActive(false);
            Armas[10].SetActive(false);
            Armas[11].SetActive(false);
            Armas[12].SetActive(false);
        }

        // Tags map to indexes as follows: SimplePistol 0, M4A1 1, GranadeL 2, AK47 3,
        // Submetralhadora 4, Uzi 5, PontoT 6, Shotgun 7, 45Pistol 8, 45PistolModified 9,
        // AK47Modified 10, M4A1Modified 11, ShotgunModified 12.
        if(Coll.gameObject.tag == "M4A1")
        {
            M4A1.Atira = true;
            Armas[0].SetActive(false);
            Armas[1].SetActive(true);
            Armas[2].SetActive(false);
            Armas[3].SetActive(false);
            Armas[4].SetActive(false);
            Armas[5].SetActive(false);
            Armas[6].SetActive(false);
            Armas[7].SetActive(false);
            Armas[8].SetActive(false);
            Armas[9].SetActive(false);
            Armas[10].SetActive(false);
            Armas[11].SetActive(false);
            Armas[12].SetActive(false);
        }

        if(Coll.gameObject.tag == "GranadeL")
        {
            GranadeLauncher.Atira = true;
            Armas[0].SetActive(false);
            Armas[1].SetActive(false);
            Armas[2].SetActive(true);
            Armas[3].SetActive(false);
            Armas[4].SetActive(false);
            Armas[5].SetActive(false);
            Armas[6].SetActive(false);
            Armas[7].SetActive(false);
            Armas[8].SetActive(false);
            Armas[9].SetActive(false);
            Armas[10].SetActive(false);
            Armas[11].SetActive(false);
            Armas[12].SetActive(false);
        }

        if(Coll.gameObject.tag == "AK47")
        {
            AK47.Atira = true;
            Armas[0].SetActive(false);
            Armas[1].SetActive(false);
            Armas[2].SetActive(false);
            Armas[3].SetActive(true);
            Armas[4].SetActive(false);
            Armas[5].SetActive(false);
            Armas[6].SetActive(false);
            Armas[7].SetActive(false);
            Armas[8].SetActive(false);
            Armas[9].SetActive(false);
            Armas[10].SetActive(false);
            Armas[11].SetActive(false);
            Armas[12].SetActive(false);
        }

        if(Coll.gameObject.tag == "Submetralhadora")
        {
            Submetralhadora.Atira = true;
            Armas[0].SetActive(false);
            Armas[1].SetActive(false);
            Armas[2].SetActive(false);
            Armas[3].SetActive(false);
            Armas[4].SetActive(true);
            Armas[5].SetActive(false);
            Armas[6].SetActive(false);
            Armas[7].SetActive(false);
            Armas[8].SetActive(false);
            Armas[9].SetActive(false);
            Armas[10].SetActive(false);
            Armas[11].SetActive(false);
            Armas[12].SetActive(false);
        }

        if(Coll.gameObject.tag == "Uzi")
        {
            Uzi.Atira = true;
            Armas[0].SetActive(false);
            Armas[1].SetActive(false);
            Armas[2].SetActive(false);
            Armas[3].SetActive(false);
            Armas[4].SetActive(false);
            Armas[5].SetActive(true);
            Armas[6].SetActive(false);
            Armas[7].SetActive(false);
            Armas[8].SetActive(false);
            Armas[9].SetActive(false);
            Armas[10].SetActive(false);
            Armas[11].SetActive(false);
            Armas[12].SetActive(false);
        }

        if(Coll.gameObject.tag == "PontoT")
        {
            PontoT.Atira = true;
            Armas[0].SetActive(false);
            Armas[1].SetActive(false);
            Armas[2].SetActive(false);
            Armas[3].SetActive(false);
            Armas[4].SetActive(false);
            Armas[5].SetActive(false);
            Armas[6].SetActive(true);
            Armas[7].SetActive(false);
            Armas[8].SetActive(false);
            Armas[9].SetActive(false);
            Armas[10].SetActive(false);
            Armas[11].SetActive(false);
            Armas[12].SetActive(false);
        }

        if(Coll.gameObject.tag == "Shotgun")
        {
            Shotgun.Atira = true;
            Armas[0].SetActive(false);
            Armas[1].SetActive(false);
            Armas[2].SetActive(false);
            Armas[3].SetActive(false);
            Armas[4].SetActive(false);
            Armas[5].SetActive(false);
            Armas[6].SetActive(false);
            Armas[7].SetActive(true);
            Armas[8].SetActive(false);
            Armas[9].SetActive(false);
            Armas[10].SetActive(false);
            Armas[11].SetActive(false);
            Armas[12].SetActive(false);
        }
        if(Coll.gameObject.tag == "45Pistol")
        {
            // Pistol45 and Pistol45Modified keep separate static flags, so this pickup opens only
            // Pistol45's gate.
            Pistol45.Atira = true;
            Armas[0].SetActive(false);
            Armas[1].SetActive(false);
            Armas[2].SetActive(false);
            Armas[3].SetActive(false);
            Armas[4].SetActive(false);
            Armas[5].SetActive(false);
            Armas[6].SetActive(false);
            Armas[7].SetActive(false);
            Armas[8].SetActive(true);
            Armas[9].SetActive(false);
            Armas[10].SetActive(false);
            Armas[11].SetActive(false);
            Armas[12].SetActive(false);
        }
        if(Coll.gameObject.tag == "45PistolModified")
        {
            Pistol45Modified.Atira = true;
            Armas[0].SetActive(false);
            Armas[1].SetActive(false);
            Armas[2].SetActive(false);
            Armas[3].SetActive(false);
            Armas[4].SetActive(false);
            Armas[5].SetActive(false);
            Armas[6].SetActive(false);
            Armas[7].SetActive(false);
            Armas[8].SetActive(false);
            Armas[9].SetActive(true);
            Armas[10].SetActive(false);
            Armas[11].SetActive(false);
            Armas[12].SetActive(false);
        }
        if(Coll.gameObject.tag == "AK47Modified")
        {
            AK47Modified.Atira = true;
            Armas[0].SetActive(false);
            Armas[1].SetActive(false);
            Armas[2].SetActive(false);
            Armas[3].SetActive(false);
            Armas[4].SetActive(false);
            Armas[5].SetActive(false);
            Armas[6].SetActive(false);
            Armas[7].SetActive(false);
            Armas[8].SetActive(false);
            Armas[9].SetActive(false);
            Armas[10].SetActive(true);
            Armas[11].SetActive(false);
            Armas[12].SetActive(false);
        }
        if(Coll.gameObject.tag == "M4A1Modified")
        {
            M4A1Modified.Atira = true;
            Armas[0].SetActive(false);
            Armas[1].SetActive(false);
            Armas[2].SetActive(false);
            Armas[3].SetActive(false);
            Armas[4].SetActive(false);
            Armas[5].SetActive(false);
            Armas[6].SetActive(false);
            Armas[7].SetActive(false);
            Armas[8].SetActive(false);
            Armas[9].SetActive(false);
            Armas[10].SetActive(false);
            Armas[11].SetActive(true);
            Armas[12].SetActive(false);
        }
        if(Coll.gameObject.tag == "ShotgunModified")
        {
            ShotgunModified.Atira = true;
            Armas[0].SetActive(false);
            Armas[1].SetActive(false);
            Armas[2].SetActive(false);
            Armas[3].SetActive(false);
            Armas[4].SetActive(false);
            Armas[5].SetActive(false);
            Armas[6].SetActive(false);
            Armas[7].SetActive(false);
            Armas[8].SetActive(false);
            Armas[9].SetActive(false);
            Armas[10].SetActive(false);
            Armas[11].SetActive(false);
            Armas[12].SetActive(true);
        }
    }
    /// <summary>
    /// Applies the Space-key jump rule for the mobile jump flag: only when NPulo is 0, it sets
    /// vertical speed to ForcaPulo.
    /// </summary>
    public void AndroidJump()
    {
        if(NPulo < 1)
            {
            Vector2 Salto = Rb.velocity;
            Salto.y = ForcaPulo;
            Rb.velocity = Salto;
            NPulo++;
        }
    }
    public void AndroidFire()
    {
        
    }
    /// <summary>
    /// Unlike the axis path, this sets the full Velocidade with no scaling and faces right with x
    /// scale 5. It runs after the keyboard step, so its Walk value of 1 wins for that frame.
    /// </summary>
    public void AndroidDireita()
    {
        Vector2 Movimento = Rb.velocity;
        Movimento.x = Velocidade;
        Rb.velocity = Movimento;

        Anim.SetFloat("Walk", 1);

        Vector2 Direita = Rb.transform.localScale;
        Direita.x = 5;
        Rb.transform.localScale = Direita;
    }
    /// <summary>
    /// Mirrors AndroidDireita, using negative full speed and x scale -5.
    /// </summary>
    public void AndroidEsquerda()
    {
        Vector2 Movimento = Rb.velocity;
        Movimento.x = -Velocidade;
        Rb.velocity = Movimento;

        Anim.SetFloat("Walk", 1);

        Vector2 Esquerda = Rb.transform.localScale;
        Esquerda.x = -5;
        Rb.transform.localScale = Esquerda;
    }
}
