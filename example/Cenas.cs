// The game's scenes, built in code from the project's own scripts, as the Unity editor holds them.
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Each game scene is built in code: a builder method creates the scene's objects with Novo and
/// fills the scripts' public fields through reflection. Bullets, drops, enemies and explosions
/// become templates through Engine.Prefab, and other scripts get them as field values. Registrar
/// must run first, so that LoadScene can find each builder by name. MatNormal and MatDano are
/// shared static state, and the game scenes set them before Inimigo reads them.
/// </summary>
public static class Cenas
{
    /// <summary>
    /// Weapon type names, looked up by name when the characters are built. Entry a pairs with
    /// Municoes[a], so both arrays keep 13 entries in the same order.
    /// </summary>
    static readonly string[] NomesDasArmas = { "SimplePistol", "M4A1", "GranadeLauncher", "AK47", "Submetralhadora", "Uzi", "PontoT", "Shotgun", "Pistol45", "Pistol45Modified", "AK47Modified", "M4A1Modified", "ShotgunModified" };
    /// <summary>
    /// One item template is made per entry, in this order, and the entry serves as both its name
    /// and its tag. This list has one entry more than the weapon list.
    /// </summary>
    static readonly string[] Drops = { "SimplePistol", "M4A1", "GranadeL", "AK47", "Submetralhadora", "Uzi", "PontoT", "Shotgun", "45Pistol", "45PistolModified", "AK47Modified", "M4A1Modified", "ShotgunModified", "BeanCoin" };
    /// <summary>
    /// The bullet for each weapon, by index: weapon a takes the bullet template whose name equals
    /// Municoes[a]. For example, index 2 takes Granada, so every entry must match a bullet name
    /// built in Game.
    /// </summary>
    static readonly string[] Municoes = { "Bullet", "556Bullet", "Granada", "556Bullet", "Bullet", "Bullet", "PontoTBullet", "Bullet", "Bullet", "Bullet", "556Bullet", "556Bullet", "Bullet" };

    /// <summary>
    /// Inimigo reads these materials, so Game and DlcSpyGame call Materiais before they make any
    /// enemy.
    /// </summary>
    static Material MatNormal, MatDano;

    public static void Registrar()
    {
        SceneManager.AddScene("MenuInicial", MenuInicial);
        SceneManager.AddScene("Game", Game);
        SceneManager.AddScene("DlcSpyGame", DlcSpyGame);
        // These three names have no builder of their own, so loading one clears the current scene
        // and leaves it empty.
        foreach (string vazia in new[] { "Tutorial", "Creditos", "ZerouSpy" })
            SceneManager.AddScene(vazia, () => { });
    }

    // One object: its name, place, tag, parent, a box (lado) or circle (raio) collider, a body and its scripts with their fields.
    static GameObject Novo(string nome, float x, float y, string tag = "Untagged", GameObject pai = null, bool ativo = true,
        float lado = 0, float raio = 0, bool gatilho = false, RigidbodyType2D? corpo = null, float gravidade = 1, params object[] scripts)
    {
        var g = new GameObject(nome) { tag = tag };
        if (pai != null) g.transform.SetParent(pai.transform);
        // The position is a world point even for a child, so x and y do not depend on where the
        // parent is.
        g.transform.position = new Vector3(x, y);
        g.SetActive(ativo);
        // Makes a square box of side lado, so lado 1 gives a 1 by 1 box. Callers that need another
        // shape resize it afterwards, as the floor does.
        if (lado > 0) g.AddComponent<BoxCollider2D>().size = new Vector2(lado, lado);
        if (raio > 0) g.AddComponent<CircleCollider2D>().radius = raio;
        // The trigger flag applies only when a collider was added; with neither lado nor raio set,
        // gatilho is ignored.
        if (g.GetComponent<Collider2D>() != null) g.GetComponent<Collider2D>().isTrigger = gatilho;
        if (corpo != null)
        {
            Rigidbody2D rb = g.AddComponent<Rigidbody2D>();
            rb.bodyType = corpo.Value;
            rb.gravityScale = gravidade;
        }
        // Walks scripts in order. A Type adds that component and makes it current, and a (field,
        // value) tuple sets a field on the current one, so each tuple must follow its Type and put
        // the field name first.
        Component script = null;
        foreach (object s in scripts)
            if (s is Type tipo) script = g.AddComponent(tipo);
            else if (s is ITuple campo) Ligar(script, ((string)campo[0], campo[1]));
        return g;
    }

    /// <summary>
    /// Sets public fields by name through reflection. The field must exist and accept the value's
    /// runtime type, so DesseTempo's 2 is passed as an int and TempoDestroy's 3f as a float.
    /// </summary>
    static void Ligar(Component script, params (string campo, object valor)[] campos)
    {
        foreach (var (campo, valor) in campos) script.GetType().GetField(campo).SetValue(script, valor);
    }

    // A weapon: its script, its sound (Arma), its muzzle (PosRot), the holder's Animator and its bullet.
    static GameObject Arma(Type tipo, GameObject pai, Vector3 boca, GameObject bala, Animator anim, bool ativo = true)
    {
        // The weapon is named after its type and starts at the holder's position as its child.
        // With ativo false it starts inactive, as every character weapon after the first does.
        GameObject arma = Novo(tipo.Name, pai.transform.position.x, pai.transform.position.y, pai: pai, ativo: ativo, scripts: tipo);
        arma.AddComponent<AudioSource>();
        // The muzzle is a new child of the weapon at the given world point, for example (0.3,
        // -2.8) for a character's weapons.
        Ligar(arma.GetComponent(tipo), ("Municao", bala), ("PosRot", Novo("PosRot", boca.x, boca.y, pai: arma).transform), ("Arma", arma), ("Anim", anim));
        return arma;
    }

    static Text Texto(string nome, string texto = "", GameObject pai = null, bool ativo = true)
    {
        Text t = Novo(nome, 0, 0, pai: pai, ativo: ativo).AddComponent<Text>();
        t.text = texto;
        return t;
    }

    // An enemy: art with the two materials, a box, a body moved by its script, its own scripts; the fields it has get the drops.
    static GameObject Inimigo(Type tipo, string nome, string tag = "Enemy", GameObject[] drops = null, float lado = 0.8f, GameObject pai = null, float x = 0, float y = 0)
    {
        // A kinematic body is not moved by gravity, so an enemy moves only as its script moves it.
        GameObject g = Novo(nome, x, y, tag, pai, lado: lado, corpo: RigidbodyType2D.Kinematic, scripts: tipo);
        g.AddComponent<SpriteRenderer>().material = MatNormal;
        // Sets only the fields that the script type declares. A type without Arma gets no drops,
        // and Ligar never looks up a missing field; drops may be null, as in DlcSpyGame.
        Ligar(g.GetComponent(tipo), new (string campo, object valor)[] { ("MatNormal", MatNormal), ("MatDano", MatDano), ("Arma", drops) }
            .Where(c => tipo.GetField(c.campo) != null).ToArray());
        return g;
    }

    // A bullet or projectile: a small body that flies by its script, at its Velocidade, or falls (gravidade).
    static GameObject Bala(string nome, string tag, Type tipo, float gravidade = 0, params object[] campos)
    {
        // The type goes first so that the field tuples in campos bind to that script.
        // Engine.Prefab then leaves the bullet only as a template for copies.
        GameObject bala = Engine.Prefab(Novo(nome, 0, 0, tag, raio: 0.1f, corpo: RigidbodyType2D.Dynamic, gravidade: gravidade, scripts: campos.Prepend(tipo).ToArray()));
        // Types with a Velocidade field get 500/60, about 8.33.
        if (tipo.GetField("Velocidade") != null) Ligar(bala.GetComponent(tipo), ("Velocidade", 500 / 60f));
        return bala;
    }

    static GameObject Explosao() =>
        Engine.Prefab(Novo("Explosion", 0, 0, "Explosion", raio: 1, corpo: RigidbodyType2D.Kinematic, scripts: typeof(Explosion)));

    static void Materiais()
    {
        MatNormal = new Material("MatNormal");
        MatDano = new Material("MatDano");
    }

    public static void MenuInicial()
    {
        Novo("Menu", 0, 0, scripts: new object[] { typeof(Menu),
            ("MenuDosExtras", Novo("MenuDosExtras", 0, 0, ativo: false)), ("MenuDasDlcs", Novo("MenuDasDlcs", 0, 0, ativo: false)) });
        Novo("Fechar", 0, 0, scripts: new object[] { typeof(Fechar), ("PainelInfo", Novo("PainelInfo", 0, 0)) });
        Novo("OpenLinks", 0, 0, scripts: typeof(OpenLinks));
        Novo("Ads", 0, 0, scripts: typeof(Ads));
        Novo("HighScore", 0, 0, scripts: new object[] { typeof(HighScore), ("ScoreFinal", Texto("ScoreFinal")) });
        Novo("Banco", 0, 0, scripts: new object[] { typeof(Banco), ("TextoMoedasNoBanco", Texto("TextoMoedasNoBanco")) });
        // Two empty templates, Personagem0 and Personagem1, go to EscolherPersonagem together with
        // a spawn point at (0, -1).
        GameObject[] previas = Enumerable.Range(0, 2).Select(i => Engine.Prefab(Novo("Personagem" + i, 0, 0))).ToArray();
        Novo("EscolherPersonagem", 0, 0, scripts: new object[] { typeof(EscolherPersonagem),
            ("Personagens", previas), ("PontoAparecer", Novo("PontoAparecer", 0, -1).transform) });
    }

    public static void Game()
    {
        Materiais();
        // lado 1 only makes the box, which is then resized to a 20 by 1 floor centred at y -4.5,
        // so its top is at y -4.0.
        Novo("Concreto", 0, -4.5f, "Concreto", lado: 1).GetComponent<BoxCollider2D>().size = new Vector2(20, 1);
        // A 20 by 0.1 trigger strip spanning y -3.85 to -3.75, just above the floor's top.
        Novo("EnemyOver", 0, -3.8f, lado: 1, gatilho: true, scripts: typeof(EnemyOver)).GetComponent<BoxCollider2D>().size = new Vector2(20, 0.1f);

        GameObject explosao = Explosao();
        // Characters' weapons find these four templates by name through Municoes. Only the grenade
        // carries the explosion template.
        GameObject[] balas = { Bala("Bullet", "Bullet", typeof(SimpleBullet)), Bala("556Bullet", "556Bullet", typeof(SimpleBullet)),
            Bala("PontoTBullet", "PontoTBullet", typeof(SimpleBullet)), Bala("Granada", "Granada", typeof(GranadeBullet), 0, ("Explosion", explosao)) };

        GameObject[] drops = Drops.Select(d => Engine.Prefab(Novo(d, 0, 0, d, lado: 0.5f, corpo: RigidbodyType2D.Dynamic, scripts: typeof(Item)))).ToArray();
        // Makes an enemy template with the drops; the tag defaults to Enemy and the box side to
        // 0.8.
        GameObject Prefab(Type tipo, string nome, string tag = "Enemy", float lado = 0.8f) => Engine.Prefab(Inimigo(tipo, nome, tag, drops, lado));

        GameObject miniGrom = Prefab(typeof(MiniGrom), "MiniGrom");
        GameObject grom = Prefab(typeof(Grom), "Grom");
        grom.GetComponent<Grom>().Enemies = miniGrom;
        GameObject deFogo = Prefab(typeof(EnemyDeFogo), "EnemyDeFogo");
        deFogo.GetComponent<EnemyDeFogo>().Explosao = explosao;
        deFogo.AddComponent<TrailRenderer>();
        deFogo.AddComponent<AudioSource>().enabled = false;
        // The template has no collider or body of its own. Its three fragments, children at x
        // -0.6, 0 and 0.6, are the enemies with boxes of side 0.5 and drops, and Fragmentos holds
        // them.
        GameObject fragmentoide = Engine.Prefab(Novo("Fragmentoide", 0, 0, "Enemy", scripts: typeof(Fragmentoide)));
        fragmentoide.GetComponent<Fragmentoide>().Fragmentos = new[] { -0.6f, 0, 0.6f }
            .Select(x => Inimigo(typeof(FragmentosDoFragmentoide), "FragmentosDoFragmentoide", drops: drops, lado: 0.5f, pai: fragmentoide, x: x)).ToArray();
        // A shooter is an enemy plus AtiraProjetil, holding a projectile template and a muzzle
        // child 0.7 below the enemy's origin.
        GameObject Atirador(Type tipo, string nome, GameObject projetil)
        {
            GameObject g = Prefab(tipo, nome);
            g.AddComponent<AtiraProjetil>().Projetil = projetil;
            g.GetComponent<AtiraProjetil>().PosRot = Novo("PosRot", 0, -0.7f, pai: g).transform;
            return g;
        }
        GameObject gelo = Engine.Prefab(Novo("Gelo", 0, 0, "Gelo", lado: 0.5f, scripts: new object[] { typeof(Destroy), ("TempoDestroy", 3f) }));

        // Every spawn point draws from these fourteen templates. Arpia and Bloco carry their own
        // tags, and the two shooters reuse the EnemySimples and EnemyDeGelo scripts.
        GameObject[] inimigos = {
            Prefab(typeof(EnemySimples), "EnemySimples"), miniGrom, Prefab(typeof(EnemyDeGelo), "EnemyDeGelo"), Prefab(typeof(Larvata), "Larvata"),
            grom, Prefab(typeof(Arpia), "Arpia", "Arpia"), deFogo, Prefab(typeof(Bloco), "Bloco", "Bloco"), Prefab(typeof(Couraca), "Couraca"),
            fragmentoide,
            Atirador(typeof(EnemySimples), "Atirador", Bala("Projetil", "Projetil", typeof(Projetil), 0.3f)),
            Atirador(typeof(EnemyDeGelo), "AtiradorDeGelo", Bala("ProjetilDeGelo", "Projetil", typeof(ProjetilDeGelo), 0.3f, ("Gelo", gelo))),
            Prefab(typeof(EnemyArmor), "EnemyArmor"), Prefab(typeof(ShiledEnemy), "ShiledEnemy") };
        // Three spawn points along y 5.5, at x -5, 0 and 5. PontoDeSpawn can be set only after
        // creation, as it is the object's own transform.
        foreach (float x in new[] { -5f, 0, 5 })
        {
            GameObject ponto = Novo("SpawnPoint", x, 5.5f, scripts: new object[] { typeof(SpawnPoint), ("Inimigos", inimigos), ("DesseTempo", 2), ("ParaTempo", 7) });
            ponto.GetComponent<SpawnPoint>().PontoDeSpawn = ponto.transform;
        }

        // Two playable characters, inactive, tagged Player, on layer 10 and at scale 5. Each has
        // its own Animator and a Mao child that holds thirteen weapons.
        GameObject[] personagens = Enumerable.Range(0, 2).Select(i =>
        {
            GameObject p = Novo("Personagem" + i, 0, -3.5f, "Player", ativo: false, lado: 1, corpo: RigidbodyType2D.Dynamic);
            p.layer = 10;
            p.transform.localScale = new Vector3(5, 5, 1);
            Animator anim = p.AddComponent<Animator>();
            GameObject mao = Novo("Mao", 0.3f, -3.5f, pai: p);
            // Weapon a is the type named NomesDasArmas[a] in Player's assembly and fires the
            // bullet named Municoes[a]; only a == 0 starts active.
            GameObject[] armas = NomesDasArmas.Select((nome, a) => Arma(typeof(Player).Assembly.GetType(nome), mao, new Vector3(0.3f, -2.8f),
                balas.First(b => b.name == Municoes[a]), anim, a == 0)).ToArray();
            p.AddComponent<Player>().Armas = armas;
            p.GetComponent<Player>().Mao = mao;
            return p;
        }).ToArray();
        Novo("PersonagemManager", 0, 0, scripts: new object[] { typeof(PersonagemManager), ("Personagem", personagens), ("PontoAparecer", Novo("PontoAparecer", 0, -3.5f).transform) });

        Text hardMode = Texto("HardModeText", "Hard Mode", ativo: false);
        // Four bosses, boxes of side 2 at y 4, stay in the scene but inactive. BossFight gets them
        // in this order, so index 3 is BossCarabydis.
        GameObject[] chefes = new[] { typeof(BossSnake), typeof(BossLeviathan), typeof(BossBigStar), typeof(BossCarabydis) }
            .Select(t => Inimigo(t, t.Name, lado: 2, y: 4)).ToArray();
        foreach (GameObject chefe in chefes) chefe.SetActive(false);
        chefes[3].GetComponent<BossCarabydis>().HardModeText = hardMode.gameObject;
        Novo("BossFight", 0, 4, scripts: new object[] { typeof(BossFight), ("Bosses", chefes) });

        // Texts under this inactive panel stay hidden until it is shown, while TextoScore and
        // TextoNMoedas are visible from the start.
        GameObject telaGameOver = Novo("TelaGameOver", 0, 0, ativo: false);
        Novo("ScoreAtual", 0, 0, scripts: new object[] { typeof(ScoreAtual), ("TextoScore", Texto("TextoScore")), ("ScoreDaCena", Texto("ScoreDaCena", pai: telaGameOver)) });
        Novo("MoedasAtual", 0, 0, scripts: new object[] { typeof(MoedasAtual), ("TextoNMoedas", Texto("TextoNMoedas")), ("MoedasDaCena", Texto("MoedasDaCena", pai: telaGameOver)) });
        Novo("GameOver", 0, 0, scripts: new object[] { typeof(GameOver), ("TelaGameOver", telaGameOver) });
        Novo("Pause", 0, 0, scripts: new object[] { typeof(Pause), ("PausePainel", Novo("PausePainel", 0, 0, ativo: false)) });
        Novo("AndroidControl", 0, 0, scripts: typeof(AndroidControl));
        Novo("Cenario", 0, 0, scripts: new object[] { typeof(Cenario),
            ("Cenarios", Enumerable.Range(1, 3).Select(i => Novo("Cenario" + i, 0, 0, ativo: false)).ToArray()), ("DesseCen", 0), ("ParaCen", 3) });
        Novo("CanvasPower", 0, 3, "CanvasPower");
        Novo("PowerUp", -5, 3, scripts: typeof(PowerUp));
    }

    public static void DlcSpyGame()
    {
        Materiais();
        GameObject explosao = Explosao();
        // lado here is the sign of the muzzle offset: the first spy at (2, 4) with lado -1 gets
        // its muzzle at (1.3, 4). Two bullet templates share the name BulletParaEsquerda but carry
        // different tags.
        var espias = new (Type arma, float x, float y, float lado, GameObject bala)[] {
            (typeof(M4a1ModifiedDlc), 2, 4, -1, Bala("BulletParaEsquerda", "556Bullet", typeof(BulletParaEsquerda))),
            (typeof(ak47ModifiedDlc), -4, 0, 1, Bala("BulletParaDireita", "556Bullet", typeof(BulletParaDireita))),
            (typeof(ShotgunModifiedDlc), 0, -3, -1, Bala("BulletParaEsquerda", "Bullet", typeof(BulletParaEsquerda))) };
        foreach (var e in espias)
        {
            GameObject espia = Novo("Espia" + e.arma.Name, e.x, e.y, "Player", lado: 1);
            Animator anim = espia.AddComponent<Animator>();
            // The health bar is a Slider child 0.8 above the spy.
            Slider barra = Novo("BarraDeVida", e.x, e.y + 0.8f, pai: espia).AddComponent<Slider>();
            espia.AddComponent<PlayerDlcSpy>().BarraDeVida = barra;
            Arma(e.arma, espia, new Vector3(e.x + 0.7f * e.lado, e.y), e.bala, anim);
        }
        Novo("AndroidControlSpyDlc", 0, 0, scripts: typeof(AndroidControlSpyDlc));

        GameObject Prefab(Type tipo, float lado = 0.8f) => Engine.Prefab(Inimigo(tipo, tipo.Name, lado: lado));
        GameObject plane = Prefab(typeof(EnemyPlane)), tank = Prefab(typeof(EnemyTank)), flyer = Prefab(typeof(EnemyFlyer));
        plane.GetComponent<EnemyPlane>().Explosion = explosao;
        tank.GetComponent<EnemyTank>().Explosion = explosao;
        // Of the two fragments, only the explosive one gets the explosion template.
        GameObject fragmentoide = Engine.Prefab(Novo("FragmentoideDlcSpy", 0, 0, "Enemy", scripts: typeof(FragmentoideDlcSpy)));
        Inimigo(typeof(FrangmentosFragmentoideDlcSpy), "FrangmentosFragmentoideDlcSpy", lado: 0.5f, pai: fragmentoide, x: -0.6f);
        Inimigo(typeof(FragmentosFragmentoidExplosivoDlcSpy), "FragmentosFragmentoidExplosivoDlcSpy", lado: 0.5f, pai: fragmentoide, x: 0.6f)
            .GetComponent<FragmentosFragmentoidExplosivoDlcSpy>().Explosion = explosao;
        // Ten entries, with flyer and plane each listed twice.
        GameObject ponto = Novo("SpawnPointDlcSpy", 0, 4, scripts: new object[] { typeof(SpawnPointDlcSpy), ("DesseTempo", 2), ("ParaTempo", 7), ("Inimigos", new[] {
            Prefab(typeof(EnemyCaracol)), flyer, Prefab(typeof(EnemyBall)), Prefab(typeof(EnemyCarangueijo)), plane,
            Prefab(typeof(Encouracado)), tank, fragmentoide, flyer, plane }) });
        ponto.GetComponent<SpawnPointDlcSpy>().PontoDeSpawn = ponto.transform;

        // Bosses share the BossDlcSpy tag and a box of side 1.5, stay in the scene and may hang
        // under a parent.
        GameObject Chefe(Type tipo, float x, float y, GameObject pai = null) => Inimigo(tipo, tipo.Name, "BossDlcSpy", lado: 1.5f, pai: pai, x: x, y: y);
        GameObject robo = Chefe(typeof(Boss1Robot), 0, 6.5f);
        GameObject missil = Engine.Prefab(Inimigo(typeof(MissilBossRobot), "MissilBossRobot", lado: 0.4f));
        missil.GetComponent<MissilBossRobot>().ExposionEnemy = explosao;
        // The robot at (0, 6.5) fires from a PosRot child at (0, 5.3), 1.2 below it.
        Ligar(robo.GetComponent<Boss1Robot>(), ("Projetil", missil), ("Explosion", explosao), ("PosRot", Novo("PosRot", 0, 5.3f, pai: robo).transform));
        GameObject rony = Chefe(typeof(BossRony), -3, 4);
        Chefe(typeof(BossRonyArmor), -1.4f, 4, rony);
        // An empty tagged parent holds the three sharks at x -3, -4.8 and -6.6; the group itself
        // is the fourth boss.
        GameObject tubaroes = Novo("GoldenSharks", -3, 4, "BossDlcSpy");
        Chefe(typeof(BossGoldenShark), -3, 4, tubaroes);
        Chefe(typeof(GoldenSharkDeCima), -4.8f, 4, tubaroes);
        Chefe(typeof(GoldenSharkDeCima), -6.6f, 4, tubaroes);
        // Boss order is robot, Biter, Rony, sharks; all four start inactive.
        GameObject[] chefes = { robo, Chefe(typeof(BossBiter), -3, 4), rony, tubaroes };
        foreach (GameObject chefe in chefes) chefe.SetActive(false);
        Novo("BossFightDlcSpy", 0, 0, scripts: new object[] { typeof(BossFightDlcSpy), ("Bosses", chefes) });

        Novo("ScoreAdm", 0, 0, scripts: new object[] { typeof(ScoreAdm), ("ScoreDlcSpyText", Texto("ScoreDlcSpyText")) });
        Novo("GameOverDlcSpy", 0, 0, scripts: new object[] { typeof(GameOverDlcSpy), ("GameOverPainel", Novo("GameOverPainel", 0, 0, ativo: false)) });
    }
}
