/*
 * Drives the Game scene with scripted input and frame steps, then checks movement, firing rate,
 * pickups, enemy damage, boss thresholds, death, pause, score saving and spawning against fixed
 * numbers. Every test loads the Game scene with Cena, while statics such as ScoreAtual.Score,
 * Player.Dead, MoedasAtual.NMoedas and PlayerPrefs are set or read directly around it. Rodar
 * receives command strings such as "hold right", "release p", "click Class.Method" and "frames N".
 * Ver(n, f) yields values of f that the tests take the Max of or assert over one by one.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Ajuda;

public class JogoTests
{
    /// <summary>
    /// Expression-bodied, so it re-reads the SpawnPoint on every access and follows whichever scene
    /// Cena loaded last; tests index this prefab array to create specific enemy kinds.
    /// </summary>
    static GameObject[] Inimigos => Um("SpawnPoint").GetComponent<SpawnPoint>().Inimigos;

    [Fact]
    public void AndaViraEPulaUmaVez()
    {
        Cena("Game");
        GameObject p = Um("Personagem0");
        Animator anim = p.GetComponent<Animator>();
        float x = Pos(p).x, chao = Pos(p).y;
        Rodar("hold right", "frames 20");
        Assert.True(Pos(p).x > x + 0.5f);
        // Facing is the sign of localScale.x: +5 after walking right, -5 after pressing a.
        Assert.Equal(5, p.transform.localScale.x);
        Assert.Equal(1, anim.GetFloat("Walk"));
        Rodar("release right", "hold a", "frames 20", "release a");
        Assert.Equal(-5, p.transform.localScale.x);
        // Twenty frames of walking left must bring x back below its starting value plus 0.1,
        // undoing the rightward walk.
        Assert.True(Pos(p).x < x + 0.1f);
        x = Pos(p).x;
        // Each touch press is paired with its release click, so the next step starts with no
        // direction held.
        Rodar("click AndroidControl.PodeDireita", "frames 10", "click AndroidControl.NaoPodeDireita");
        Assert.Equal(5, p.transform.localScale.x);
        Assert.True(Pos(p).x > x + 0.2f);
        Rodar("click AndroidControl.PodeEsquerda", "frames 10", "click AndroidControl.NaoPodeEsquerda");
        Assert.Equal(-5, p.transform.localScale.x);

        Rodar("hold space", "frames 10", "release space", "frames 1");
        Assert.True(Pos(p).y > chao + 0.3f);
        Assert.True(anim.GetBool("Jump"));
        // Even with space held for the whole sample, the peak must stay under 2 units above the
        // floor, and the player must be back on the floor to three decimals with Jump cleared.
        Rodar("hold space");
        float topo = Ver(80, () => Pos(p).y).Max();
        Rodar("release space");
        Assert.True(topo < chao + 2f);
        Assert.Equal(chao, Pos(p).y, 3);
        Assert.False(anim.GetBool("Jump"));
        // The touch jump button must also lift the player at least 0.2 within 5 frames.
        Rodar("click AndroidControl.PodePular", "frames 5", "click AndroidControl.NaoPodePular");
        Assert.True(Pos(p).y > chao + 0.2f);
    }

    [Fact]
    public void AtiraNoRitmoDaArma()
    {
        Cena("Game");
        AudioSource som = Um("SimplePistol").GetComponent<AudioSource>();
        Animator anim = Um("Personagem0").GetComponent<Animator>();
        // One frame of holding p creates a Bullet, which must climb more than 1 unit in the next
        // 10 frames.
        Rodar("hold p", "frames 1");
        GameObject bala = Um("Bullet");
        float y = Pos(bala).y;
        Rodar("frames 10");
        Assert.True(Pos(bala).y > y + 1);
        Rodar("release p", "frames 20");
        // Toggling p every frame for 60 frames gives 30 presses, yet exactly 5 shots must play, so
        // the firing rate comes from the weapon, not from how fast the key is pressed.
        int antes = som.plays;
        for (int i = 0; i < 60; i++) Rodar(i % 2 == 0 ? "hold p" : "release p", "frames 1");
        Assert.Equal(5, som.plays - antes);

        // Holding the touch fire button keeps Shoot true on all 60 sampled frames and fires the
        // same 5 shots as the keyboard.
        Rodar("release p", "frames 20", "click AndroidControl.PodeAtirar");
        antes = som.plays;
        Assert.All(Ver(60, () => anim.GetBool("Shoot")), Assert.True);
        Assert.Equal(5, som.plays - antes);
        Rodar("click AndroidControl.NaoPodeAtirar", "frames 1");
        Assert.False(anim.GetBool("Shoot"));

        GameObject p = Um("Personagem0");
        // Arma[11] is created 2 units above the player and given 60 frames; after that, holding p
        // must keep Shoot on for 10 frames.
        Criar(Inimigos[0].GetComponent<EnemySimples>().Arma[11], Pos(p).x, Pos(p).y + 2);
        Rodar("frames 60", "hold p");
        Assert.All(Ver(10, () => anim.GetBool("Shoot")), Assert.True);
        Rodar("release p", "frames 1");
        Assert.False(anim.GetBool("Shoot"));
    }

    [Fact]
    public void ApanhaArmaEMoeda()
    {
        // Saved coins start at 5 and the in-memory counter at 0; the coin pickup later must show
        // and save 6, one more than the saved value.
        PlayerPrefs.SetInt("Moedas", 5);
        MoedasAtual.NMoedas = 0;
        Cena("Game");
        GameObject p = Um("Personagem0");
        GameObject[] drops = Inimigos[0].GetComponent<EnemySimples>().Arma;
        Criar(drops[1], Pos(p).x, Pos(p).y + 2);
        Rodar("frames 60");
        // Of the 13 weapon slots only index 1 may be active after drops[1] is collected; one shot
        // then plays the M4A1 sound exactly once.
        Assert.Equal(Enumerable.Range(0, 13).Select(i => i == 1), p.GetComponent<Player>().Armas.Select(a => a.activeSelf));
        Assert.DoesNotContain(Engine.Ativos(), g => g.tag == "M4A1");
        Rodar("hold p", "frames 1", "release p");
        Assert.Equal(1, Um("M4A1").GetComponent<AudioSource>().plays);

        // drops[13] is past the 13 weapon slots and acts as the coin drop.
        Criar(drops[13], Pos(p).x, Pos(p).y + 2);
        Rodar("frames 60");
        Assert.Equal("6", Texto("TextoNMoedas"));
        Assert.Equal(6, PlayerPrefs.GetInt("Moedas"));
    }

    [Fact]
    public void InimigoPiscaMorreDaPontosEArmaEOSpawnAbreTipos()
    {
        Cena("Game");
        // Enemies present when the scene starts are all EnemySimples.
        Assert.All(Engine.Ativos().Where(g => g.tag == "Enemy"), g => Assert.Equal("EnemySimples", g.name));
        GameObject inimigo = Criar(Inimigos[0], 7, 0);
        // Creating the pistol's ammo prefab just below the enemy gives a hit without aiming.
        GameObject bala = Um("Personagem0").GetComponent<Player>().Armas[0].GetComponent<SimplePistol>().Municao;
        Rodar("frames 1");
        Criar(bala, 7, -0.5f);
        Rodar("frames 1");
        // One hit swaps the material to MatDano and leaves 2 health; within 5 frames it is back to
        // MatNormal.
        Assert.Equal("MatDano", inimigo.GetComponent<SpriteRenderer>().material.name);
        Assert.Equal(2, Vida(inimigo));
        Rodar("frames 5");
        Assert.Equal("MatNormal", inimigo.GetComponent<SpriteRenderer>().material.name);

        // With ChanceArma set to 9, the second hit must destroy the enemy, add exactly 1 point and
        // leave one more active Item.
        inimigo.GetComponent<EnemySimples>().ChanceArma = 9;
        int pontos = ScoreAtual.Score, itens = Engine.Ativos().Count(g => g.GetComponent<Item>() != null);
        Criar(bala, 7, -0.5f);
        Rodar("frames 2");
        Assert.False(inimigo);
        Assert.Equal(pontos + 1, ScoreAtual.Score);
        Assert.Equal(itens + 1, Engine.Ativos().Count(g => g.GetComponent<Item>() != null));

        // At score 111, 1500 frames must spawn more than two distinct root-level Enemy, Arpia or
        // Bloco names, all found among the first 10 Inimigos prefabs.
        ScoreAtual.Score = 111;
        var tipos = Ver(1500, () => Engine.Ativos().Where(g => g.transform.parent == null && (g.tag == "Enemy" || g.tag == "Arpia" || g.tag == "Bloco")).Select(g => g.name).ToList())
            .SelectMany(n => n).Distinct().ToList();
        Assert.True(tipos.Count > 2);
        Assert.All(tipos, n => Assert.Contains(n, Inimigos.Take(10).Select(i => i.name)));
    }

    [Fact]
    public void ChefesChegamNosSeusPontos()
    {
        Cena("Game");
        GameObject[] chefes = Um("BossFight").GetComponent<BossFight>().Bosses;
        // Each boss stays inactive one point below its threshold and appears at it; its death adds
        // 50, e.g. 300 becomes 350. HardModeText must not exist until all four have died.
        int[] limiares = { 300, 600, 1000, 1500 };
        for (int i = 0; i < 4; i++)
        {
            ScoreAtual.Score = limiares[i] - 1;
            Rodar("frames 2");
            Assert.False(chefes[i].activeSelf);
            ScoreAtual.Score = limiares[i];
            Rodar("frames 2");
            Assert.True(chefes[i].activeInHierarchy);
            Assert.Null(Um("HardModeText"));
            Matar(chefes[i]);
            Rodar("frames 1");
            Assert.False(chefes[i]);
            Assert.Equal(limiares[i] + 50, ScoreAtual.Score);
        }
        Assert.Equal("Hard Mode", Texto("HardModeText"));
        Rodar("frames 1");
        // One frame after the last boss, every SpawnPoint has ParaIndice set to 14.
        Assert.All(Todos("SpawnPoint"), s => Assert.Equal(14, s.GetComponent<SpawnPoint>().ParaIndice));
    }

    [Fact]
    public void MorteFimDeJogoERecomeco()
    {
        Cena("Game");
        GameObject p = Um("Personagem0");
        // An enemy created 0.9 above the player must kill them within 5 frames, setting Dead and
        // removing Mao.
        Criar(Inimigos[0], Pos(p).x, Pos(p).y + 0.9f);
        Rodar("frames 5");
        Assert.True(Player.Dead);
        Assert.True(p.GetComponent<Animator>().GetBool("Dead"));
        Assert.Null(Um("Mao"));
        float x = Pos(p).x;
        // Input is ignored while dead: 100 frames of holding right leave x unchanged.
        Rodar("hold right", "frames 100", "release right");
        Assert.Equal(x, Pos(p).x);
        // The game-over screen is still absent here and must appear within 30 more frames.
        Assert.Null(Um("TelaGameOver"));
        Rodar("frames 30");
        Assert.NotNull(Um("TelaGameOver"));

        Rodar("click GameOver.JogarNovamente", "frames 2");
        Assert.Equal("Game", CenaAtiva);
        Assert.False(Player.Dead);
        Assert.NotNull(Um("Mao"));
        // VoltarMenu switches scene after a delay: still Game after 25 frames, MenuInicial after
        // 10 more.
        Rodar("click GameOver.VoltarMenu", "frames 25");
        Assert.Equal("Game", CenaAtiva);
        Rodar("frames 10");
        Assert.Equal("MenuInicial", CenaAtiva);
    }

    [Fact]
    public void PontuacaoEMelhorPontuacao()
    {
        Cena("Game");
        int melhor = PlayerPrefs.GetInt("HighScore");
        // Setting the score 3 above the stored best must show it in TextoScore; dropping it to 1
        // afterwards must not lower the saved HighScore, which the menu then shows as "Score: "
        // plus that number.
        ScoreAtual.Score = melhor + 3;
        Rodar("frames 1");
        Assert.Equal((melhor + 3).ToString(), Texto("TextoScore"));
        ScoreAtual.Score = 1;
        Rodar("frames 1");
        Assert.Equal(melhor + 3, PlayerPrefs.GetInt("HighScore"));
        Cena("MenuInicial");
        Assert.Equal("Score: " + (melhor + 3), Texto("ScoreFinal"));
    }

    [Fact]
    public void PausaCongelaEVolta()
    {
        Cena("Game");
        GameObject inimigo = Um("EnemySimples");
        // Pausing sets timeScale to 0, so the enemy's y stays fixed for 30 frames; after unpausing
        // it must move down within 5 frames.
        Rodar("click Pause.PauseMenu", "frames 1");
        float y = Pos(inimigo).y;
        Assert.Equal(0, Time.timeScale);
        Assert.NotNull(Um("PausePainel"));
        Rodar("frames 30");
        Assert.Equal(y, Pos(inimigo).y);
        Rodar("click Pause.Despause", "frames 5");
        Assert.Equal(1, Time.timeScale);
        Assert.Null(Um("PausePainel"));
        Assert.True(Pos(inimigo).y < y);
    }

    [Fact]
    public void UmCenarioSo()
    {
        Cena("Game");
        // Exactly one active object has a name starting with Cenario, not counting the one named
        // Cenario itself.
        Assert.Single(Engine.Ativos(), g => g.name.StartsWith("Cenario") && g.name != "Cenario");
    }

    [Fact]
    public void PowerUpAndaNoCanvasEFunciona()
    {
        Cena("Game");
        GameObject power = Um("PowerUp");
        float x = Pos(power).x;
        Rodar("frames 60");
        Assert.Equal("CanvasPower", power.transform.parent.gameObject.name);
        Assert.True(Pos(power).x > x + 0.1f);
        Assert.Contains("Funcionou", Saida("click PowerUp.Power1"));
    }

    [Fact]
    public void RegrasDeDanoExplosaoGromFogoBlocoEChao()
    {
        Cena("Game");
        GameObject couraca = Criar(Inimigos[8], 7, 0);
        Couraca alvo = couraca.GetComponent<Couraca>();
        Rodar("frames 1");
        // Each tag has a fixed damage: a bare object with that tag and a BoxCollider2D placed on
        // the Couraca for one frame must remove exactly that much vida, e.g. Bullet 8 and
        // Explosion 25.
        foreach (var (tag, dano) in new[] { ("Bullet", 8), ("556Bullet", 10), ("Explosion", 25), ("PontoTBullet", 15), ("CampoElectro", 8000) })
        {
            int vida = alvo.vida;
            var tiro = new GameObject(tag) { tag = tag };
            tiro.AddComponent<BoxCollider2D>();
            tiro.transform.position = Pos(couraca);
            Rodar("frames 1");
            // The object is destroyed after one frame and another frame passes before the next
            // tag, so each check measures a single tag.
            Object.Destroy(tiro);
            Assert.Equal(vida - dano, alvo.vida);
            Rodar("frames 1");
        }

        // Two Couracas 0.6 apart with a grenade below them: after the explosion their summed
        // health must be 600 - 25.
        GameObject a = Criar(Inimigos[8], -7, 0), b = Criar(Inimigos[8], -6.4f, 0);
        GameObject granada = Um("Personagem0").GetComponent<Player>().Armas[2].GetComponent<GranadeLauncher>().Municao;
        Rodar("frames 1");
        Criar(granada, -7, -1);
        Rodar("frames 10");
        Assert.NotNull(Um("Explosion"));
        Assert.Equal(600 - 25, Vida(a) + Vida(b));

        GameObject grom = Criar(Inimigos[4], 7, 2);
        Rodar("frames 1");
        Matar(grom);
        Rodar("frames 2");
        // Killing a Grom must leave exactly one MiniGrom at its x of 7.
        Assert.Single(Todos("MiniGrom"), m => System.Math.Abs(Pos(m).x - 7) < 0.01f);

        // A Bloco must settle between -3.64 and -3.59 and stay there for 30 more frames; a fire
        // enemy killed above it then removes both while the player survives.
        GameObject bloco = Criar(Inimigos[7], -4, -2);
        Rodar("frames 60");
        float pousou = Pos(bloco).y;
        Assert.InRange(pousou, -3.64f, -3.59f);
        Rodar("frames 30");
        Assert.Equal(pousou, Pos(bloco).y);
        GameObject fogo = Criar(Inimigos[6], -4, 0);
        Rodar("frames 1");
        Matar(fogo);
        Rodar("frames 60");
        Assert.False(bloco);
        Assert.False(fogo);
        Assert.False(Player.Dead);

        // Inimigos[0] near the ground at x 6 kills the player within 10 frames; after reloading,
        // Inimigos[5] at y -2.5 must not kill before frame 25 but must by frame 45.
        Criar(Inimigos[0], 6, -3.3f);
        Rodar("frames 10");
        Assert.True(Player.Dead);
        Cena("Game");
        Criar(Inimigos[5], 6, -2.5f);
        Rodar("frames 25");
        Assert.False(Player.Dead);
        Rodar("frames 20");
        Assert.True(Player.Dead);
    }
}
