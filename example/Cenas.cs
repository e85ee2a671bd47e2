// The game's scenes, built in code from the project's own scripts, as the Unity editor holds them.
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Cenas
{
    public static readonly string[] NomesDasArmas = { "SimplePistol", "M4A1", "GranadeLauncher", "AK47", "Submetralhadora", "Uzi", "PontoT", "Shotgun", "Pistol45", "Pistol45Modified", "AK47Modified", "M4A1Modified", "ShotgunModified" };
    static readonly string[] Drops = { "SimplePistol", "M4A1", "GranadeL", "AK47", "Submetralhadora", "Uzi", "PontoT", "Shotgun", "45Pistol", "45PistolModified", "AK47Modified", "M4A1Modified", "ShotgunModified", "BeanCoin" };
    static readonly string[] Municoes = { "Bullet", "556Bullet", "Granada", "556Bullet", "Bullet", "Bullet", "PontoTBullet", "Bullet", "Bullet", "Bullet", "556Bullet", "556Bullet", "Bullet" };

    static Material MatNormal, MatDano;

    public static void Registrar()
    {
        SceneManager.AddScene("MenuInicial", MenuInicial);
        SceneManager.AddScene("Game", Game);
        SceneManager.AddScene("DlcSpyGame", DlcSpyGame);
        foreach (string vazia in new[] { "Tutorial", "Creditos", "ZerouSpy" })
            SceneManager.AddScene(vazia, () => { });
    }

    // One object: its name, place, tag, parent, a box (lado) or circle (raio) collider, a body and its scripts with their fields.
    static GameObject Novo(string nome, float x, float y, string tag = "Untagged", GameObject pai = null, bool ativo = true,
        float lado = 0, float raio = 0, bool gatilho = false, RigidbodyType2D? corpo = null, float gravidade = 1, params object[] scripts)
    {
        var g = new GameObject(nome) { tag = tag };
        if (pai != null) g.transform.SetParent(pai.transform);
        g.transform.position = new Vector3(x, y);
        g.SetActive(ativo);
        if (lado > 0) g.AddComponent<BoxCollider2D>().size = new Vector2(lado, lado);
        if (raio > 0) g.AddComponent<CircleCollider2D>().radius = raio;
        if (g.GetComponent<Collider2D>() != null) g.GetComponent<Collider2D>().isTrigger = gatilho;
        if (corpo != null)
        {
            Rigidbody2D rb = g.AddComponent<Rigidbody2D>();
            rb.bodyType = corpo.Value;
            rb.gravityScale = gravidade;
        }
        Component script = null;
        foreach (object s in scripts)
            if (s is Type tipo) script = g.AddComponent(tipo);
            else if (s is ITuple campo) script.GetType().GetField((string)campo[0]).SetValue(script, campo[1]);
        return g;
    }

    static T Script<T>(GameObject g) where T : Component => g.GetComponent<T>();

    static Text Texto(string nome, string texto = "", GameObject pai = null, bool ativo = true)
    {
        Text t = Novo(nome, 0, 0, pai: pai, ativo: ativo).AddComponent<Text>();
        t.text = texto;
        return t;
    }

    // An enemy: art with the two materials, a box, a body moved by its script, its own scripts; the fields it has get the drops.
    static GameObject Inimigo(Type tipo, string nome, string tag = "Enemy", GameObject[] drops = null, float lado = 0.8f, GameObject pai = null, float x = 0, float y = 0)
    {
        GameObject g = Novo(nome, x, y, tag, pai, lado: lado, corpo: RigidbodyType2D.Kinematic, scripts: tipo);
        g.AddComponent<SpriteRenderer>().material = MatNormal;
        Component s = g.GetComponent(tipo);
        foreach (var (campo, valor) in new (string, object)[] { ("MatNormal", MatNormal), ("MatDano", MatDano), ("Arma", drops) })
            tipo.GetField(campo)?.SetValue(s, valor);
        return g;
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
        GameObject[] previas = Enumerable.Range(0, 2).Select(i => Engine.Prefab(Novo("Personagem" + i, 0, 0))).ToArray();
        Novo("EscolherPersonagem", 0, 0, scripts: new object[] { typeof(EscolherPersonagem),
            ("Personagens", previas), ("PontoAparecer", Novo("PontoAparecer", 0, -1).transform) });
    }

    public static void Game()
    {
        Materiais();
        Novo("Concreto", 0, -4.5f, "Concreto", lado: 1).GetComponent<BoxCollider2D>().size = new Vector2(20, 1);
        Novo("EnemyOver", 0, -3.8f, lado: 1, gatilho: true, scripts: typeof(EnemyOver)).GetComponent<BoxCollider2D>().size = new Vector2(20, 0.1f);

        GameObject Bala(string nome, Type tipo, float raio = 0.1f, params object[] campos) =>
            Engine.Prefab(Novo(nome, 0, 0, nome, raio: raio, corpo: RigidbodyType2D.Dynamic, gravidade: 0, scripts: campos.Prepend(tipo).ToArray()));
        GameObject explosao = Explosao();
        GameObject[] balas = { Bala("Bullet", typeof(SimpleBullet)), Bala("556Bullet", typeof(SimpleBullet)), Bala("PontoTBullet", typeof(SimpleBullet)),
            Bala("Granada", typeof(GranadeBullet), 0.15f, ("Explosion", explosao)) };

        GameObject[] drops = Drops.Select(d => Engine.Prefab(Novo(d, 0, 0, d, lado: 0.5f, corpo: RigidbodyType2D.Dynamic, scripts: typeof(Item)))).ToArray();
        GameObject Prefab(Type tipo, string nome, string tag = "Enemy", float lado = 0.8f) => Engine.Prefab(Inimigo(tipo, nome, tag, drops, lado));

        GameObject miniGrom = Prefab(typeof(MiniGrom), "MiniGrom");
        GameObject grom = Prefab(typeof(Grom), "Grom");
        Script<Grom>(grom).Enemies = miniGrom;
        GameObject deFogo = Prefab(typeof(EnemyDeFogo), "EnemyDeFogo");
        Script<EnemyDeFogo>(deFogo).Explosao = explosao;
        deFogo.AddComponent<TrailRenderer>();
        deFogo.AddComponent<AudioSource>().enabled = false;
        GameObject fragmentoide = Engine.Prefab(Novo("Fragmentoide", 0, 0, "Enemy", scripts: typeof(Fragmentoide)));
        Script<Fragmentoide>(fragmentoide).Fragmentos = new[] { -0.6f, 0, 0.6f }
            .Select(x => Inimigo(typeof(FragmentosDoFragmentoide), "FragmentosDoFragmentoide", drops: drops, lado: 0.5f, pai: fragmentoide, x: x)).ToArray();
        GameObject Atirador(Type tipo, string nome, GameObject projetil)
        {
            GameObject g = Prefab(tipo, nome);
            g.AddComponent<AtiraProjetil>().Projetil = projetil;
            Script<AtiraProjetil>(g).PosRot = Novo("PosRot", 0, -0.7f, pai: g).transform;
            return g;
        }
        GameObject gelo = Engine.Prefab(Novo("Gelo", 0, 0, "Gelo", lado: 0.5f, scripts: new object[] { typeof(Destroy), ("TempoDestroy", 3f) }));

        GameObject[] inimigos = {
            Prefab(typeof(EnemySimples), "EnemySimples"), miniGrom, Prefab(typeof(EnemyDeGelo), "EnemyDeGelo"), Prefab(typeof(Larvata), "Larvata"),
            grom, Prefab(typeof(Arpia), "Arpia", "Arpia"), deFogo, Prefab(typeof(Bloco), "Bloco", "Bloco"), Prefab(typeof(Couraca), "Couraca"),
            fragmentoide,
            Atirador(typeof(EnemySimples), "Atirador", Bala("Projetil", typeof(Projetil), 0.15f)),
            Atirador(typeof(EnemyDeGelo), "AtiradorDeGelo", Bala("ProjetilDeGelo", typeof(ProjetilDeGelo), 0.15f, ("Gelo", gelo))),
            Prefab(typeof(EnemyArmor), "EnemyArmor"), Prefab(typeof(ShiledEnemy), "ShiledEnemy") };
        foreach (GameObject projetil in inimigos.Skip(10).Take(2).Select(a => Script<AtiraProjetil>(a).Projetil))
        {
            projetil.tag = "Projetil";
            projetil.GetComponent<Rigidbody2D>().gravityScale = 0.3f;
        }
        foreach (float x in new[] { -5f, 0, 5 })
        {
            GameObject ponto = Novo("SpawnPoint", x, 5.5f, scripts: new object[] { typeof(SpawnPoint), ("Inimigos", inimigos), ("DesseTempo", 2), ("ParaTempo", 7) });
            Script<SpawnPoint>(ponto).PontoDeSpawn = ponto.transform;
        }

        GameObject[] personagens = Enumerable.Range(0, 2).Select(i =>
        {
            GameObject p = Novo("Personagem" + i, 0, -3.5f, "Player", ativo: false, lado: 1, corpo: RigidbodyType2D.Dynamic);
            p.layer = 10;
            p.transform.localScale = new Vector3(5, 5, 1);
            Animator anim = p.AddComponent<Animator>();
            GameObject mao = Novo("Mao", 0.3f, -3.5f, pai: p);
            GameObject[] armas = NomesDasArmas.Select((nome, a) =>
            {
                GameObject arma = Novo(nome, 0.3f, -3.5f, pai: mao, ativo: a == 0, scripts: Type.GetType(nome + ", Assembly-CSharp"));
                arma.AddComponent<AudioSource>();
                Component s = arma.GetComponent(Type.GetType(nome + ", Assembly-CSharp"));
                foreach (var (campo, valor) in new (string, object)[] { ("Municao", balas[Array.IndexOf(new[] { "Bullet", "556Bullet", "PontoTBullet", "Granada" }, Municoes[a])]),
                    ("PosRot", Novo("PosRot", 0.3f, -2.8f, pai: arma).transform), ("Arma", arma), ("Anim", anim) })
                    s.GetType().GetField(campo).SetValue(s, valor);
                return arma;
            }).ToArray();
            p.AddComponent<Player>().Armas = armas;
            Script<Player>(p).Mao = mao;
            return p;
        }).ToArray();
        Novo("PersonagemManager", 0, 0, scripts: new object[] { typeof(PersonagemManager), ("Personagem", personagens), ("PontoAparecer", Novo("PontoAparecer", 0, -3.5f).transform) });

        Text hardMode = Texto("HardModeText", "Hard Mode", ativo: false);
        GameObject[] chefes = new[] { typeof(BossSnake), typeof(BossLeviathan), typeof(BossBigStar), typeof(BossCarabydis) }
            .Select(t => Inimigo(t, t.Name, lado: 2, y: 4)).ToArray();
        foreach (GameObject chefe in chefes) chefe.SetActive(false);
        Script<BossCarabydis>(chefes[3]).HardModeText = hardMode.gameObject;
        Novo("BossFight", 0, 4, scripts: new object[] { typeof(BossFight), ("Bosses", chefes) });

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
        GameObject Bala(Type tipo, string tag) =>
            Engine.Prefab(Novo(tipo.Name, 0, 0, tag, raio: 0.1f, corpo: RigidbodyType2D.Dynamic, gravidade: 0, scripts: tipo));
        var espias = new (Type arma, float x, float y, float lado, GameObject bala)[] {
            (typeof(M4a1ModifiedDlc), 2, 4, -1, Bala(typeof(BulletParaEsquerda), "556Bullet")),
            (typeof(ak47ModifiedDlc), -4, 0, 1, Bala(typeof(BulletParaDireita), "556Bullet")),
            (typeof(ShotgunModifiedDlc), 0, -3, -1, Bala(typeof(BulletParaEsquerda), "Bullet")) };
        foreach (var e in espias)
        {
            GameObject espia = Novo("Espia" + e.arma.Name, e.x, e.y, "Player", lado: 1);
            Animator anim = espia.AddComponent<Animator>();
            Slider barra = Novo("BarraDeVida", e.x, e.y + 0.8f, pai: espia).AddComponent<Slider>();
            espia.AddComponent<PlayerDlcSpy>().BarraDeVida = barra;
            GameObject arma = Novo(e.arma.Name, e.x, e.y, pai: espia, scripts: e.arma);
            arma.AddComponent<AudioSource>();
            Component s = arma.GetComponent(e.arma);
            foreach (var (campo, valor) in new (string, object)[] { ("Municao", e.bala), ("PosRot", Novo("PosRot", e.x + 0.7f * e.lado, e.y, pai: arma).transform), ("Arma", arma), ("Anim", anim) })
                e.arma.GetField(campo).SetValue(s, valor);
        }
        Novo("AndroidControlSpyDlc", 0, 0, scripts: typeof(AndroidControlSpyDlc));

        GameObject Prefab(Type tipo, float lado = 0.8f) => Engine.Prefab(Inimigo(tipo, tipo.Name, lado: lado));
        GameObject plane = Prefab(typeof(EnemyPlane)), tank = Prefab(typeof(EnemyTank)), flyer = Prefab(typeof(EnemyFlyer));
        Script<EnemyPlane>(plane).Explosion = explosao;
        Script<EnemyTank>(tank).Explosion = explosao;
        GameObject fragmentoide = Engine.Prefab(Novo("FragmentoideDlcSpy", 0, 0, "Enemy", scripts: typeof(FragmentoideDlcSpy)));
        Inimigo(typeof(FrangmentosFragmentoideDlcSpy), "FrangmentosFragmentoideDlcSpy", lado: 0.5f, pai: fragmentoide, x: -0.6f);
        Script<FragmentosFragmentoidExplosivoDlcSpy>(Inimigo(typeof(FragmentosFragmentoidExplosivoDlcSpy), "FragmentosFragmentoidExplosivoDlcSpy", lado: 0.5f, pai: fragmentoide, x: 0.6f))
            .Explosion = explosao;
        GameObject ponto = Novo("SpawnPointDlcSpy", 0, 4, scripts: new object[] { typeof(SpawnPointDlcSpy), ("DesseTempo", 2), ("ParaTempo", 7), ("Inimigos", new[] {
            Prefab(typeof(EnemyCaracol)), flyer, Prefab(typeof(EnemyBall)), Prefab(typeof(EnemyCarangueijo)), plane,
            Prefab(typeof(Encouracado)), tank, fragmentoide, flyer, plane }) });
        Script<SpawnPointDlcSpy>(ponto).PontoDeSpawn = ponto.transform;

        GameObject Chefe(Type tipo, float x, float y, GameObject pai = null) => Inimigo(tipo, tipo.Name, "BossDlcSpy", lado: 1.5f, pai: pai, x: x, y: y);
        GameObject robo = Chefe(typeof(Boss1Robot), 0, 6.5f);
        GameObject missil = Engine.Prefab(Inimigo(typeof(MissilBossRobot), "MissilBossRobot", lado: 0.4f));
        Script<MissilBossRobot>(missil).ExposionEnemy = explosao;
        foreach (var (campo, valor) in new (string, object)[] { ("Projetil", missil), ("Explosion", explosao), ("PosRot", Novo("PosRot", 0, 5.3f, pai: robo).transform) })
            typeof(Boss1Robot).GetField(campo).SetValue(Script<Boss1Robot>(robo), valor);
        GameObject rony = Chefe(typeof(BossRony), -3, 4);
        Chefe(typeof(BossRonyArmor), -1.4f, 4, rony);
        GameObject tubaroes = Novo("GoldenSharks", -3, 4, "BossDlcSpy");
        Chefe(typeof(BossGoldenShark), -3, 4, tubaroes);
        Chefe(typeof(GoldenSharkDeCima), -4.8f, 4, tubaroes);
        Chefe(typeof(GoldenSharkDeCima), -6.6f, 4, tubaroes);
        GameObject[] chefes = { robo, Chefe(typeof(BossBiter), -3, 4), rony, tubaroes };
        foreach (GameObject chefe in chefes) chefe.SetActive(false);
        Novo("BossFightDlcSpy", 0, 0, scripts: new object[] { typeof(BossFightDlcSpy), ("Bosses", chefes) });

        Novo("ScoreAdm", 0, 0, scripts: new object[] { typeof(ScoreAdm), ("ScoreDlcSpyText", Texto("ScoreDlcSpyText")) });
        Novo("GameOverDlcSpy", 0, 0, scripts: new object[] { typeof(GameOverDlcSpy), ("GameOverPainel", Novo("GameOverPainel", 0, 0, ativo: false)) });
    }
}
