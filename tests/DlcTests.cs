/*
 * Tests of the spy scene: each fire button drives only its spy's weapon, kills raise the score and
 * widen spawning, bosses appear as the score is set, and spies lose health until game over. Shots
 * are counted from each weapon's AudioSource plays. Every test starts with Cena, and the bosses
 * are read through BossFightDlcSpy.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Ajuda;

public class DlcTests
{
    /// <summary>
    /// These three arrays pair by index: spy, its weapon and its button suffix.
    /// </summary>
    static readonly string[] Espias = { "EspiaM4a1ModifiedDlc", "Espiaak47ModifiedDlc", "EspiaShotgunModifiedDlc" };
    static readonly string[] Armas = { "M4a1ModifiedDlc", "ak47ModifiedDlc", "ShotgunModifiedDlc" };
    static readonly string[] Botoes = { "M4Modiafied", "Ak47Modiafied", "ShotgunModiafied" };
    static GameObject[] Inimigos => Um("SpawnPointDlcSpy").GetComponent<SpawnPointDlcSpy>().Inimigos;
    static GameObject[] Chefes => Um("BossFightDlcSpy").GetComponent<BossFightDlcSpy>().Bosses;
    static GameObject[] Filhos(GameObject pai) => Engine.Ativos().Where(g => g.transform.parent == pai.transform).ToArray();
    static float Barra(GameObject espia) => Filhos(espia).Select(g => g.GetComponent<Slider>()).First(s => s != null).value;
    static int[] Tiros() => Armas.Select(a => Um(a).GetComponent<AudioSource>().plays).ToArray();

    [Fact]
    public void CadaBotaoAtiraSuaArmaEDoisNenhuma()
    {
        Cena("DlcSpyGame");
        for (int i = 0; i < 3; i++)
        {
            int[] antes = Tiros();
            Rodar("click AndroidControlSpyDlc.Atira" + Botoes[i], "frames 30");
            int[] depois = Tiros();
            // Only weapon i's shot count rose over 30 frames.
            Assert.All(Enumerable.Range(0, 3), j => Assert.Equal(i == j, depois[j] > antes[j]));
            Rodar("click AndroidControlSpyDlc.NaoAtira" + Botoes[i], "frames 10");
        }
        GameObject bala = Um("BulletParaDireita");
        float x = Pos(bala).x;
        Rodar("frames 5");
        // A right-going bullet moves more than 0.5 along x in 5 frames.
        Assert.True(Pos(bala).x > x + 0.5f);

        // With two buttons held together, after the first frame every count stays unchanged for 30
        // frames.
        Rodar("click AndroidControlSpyDlc.AtiraM4Modiafied", "click AndroidControlSpyDlc.AtiraAk47Modiafied", "frames 1");
        int[] presos = Tiros();
        Rodar("frames 30");
        Assert.Equal(presos, Tiros());
        Rodar("click AndroidControlSpyDlc.NaoAtiraM4Modiafied", "click AndroidControlSpyDlc.NaoAtiraAk47Modiafied");
    }

    [Fact]
    public void InimigoAbatidoContaESpawnAbreTipos()
    {
        Cena("DlcSpyGame");
        Assert.Equal("0", Texto("ScoreDlcSpyText"));
        Rodar("click AndroidControlSpyDlc.AtiraM4Modiafied", "frames 240", "click AndroidControlSpyDlc.NaoAtiraM4Modiafied", "frames 1");
        Assert.Equal("1", Texto("ScoreDlcSpyText"));

        ScoreAdm.ScoreDlcSpy = 51;
        var tipos = Ver(1500, () => Engine.Ativos().Where(g => g.transform.parent == null && g.tag == "Enemy").Select(g => g.name).ToList())
            .SelectMany(n => n).Distinct().ToList();
        Assert.True(tipos.Count > 2);
    }

    [Fact]
    public void ChefesDaDlc()
    {
        Cena("DlcSpyGame");
        ScoreAdm.ScoreDlcSpy = 60;
        Rodar("frames 2");
        Assert.True(Chefes[0].activeInHierarchy);
        var misseis = Ver(370, () => Todos("MissilBossRobot")).SelectMany(m => m).Distinct().ToList();
        Assert.Equal(3, misseis.Count);
        Rodar("click AndroidControlSpyDlc.AtiraAk47Modiafied");
        // Looks for a frame where an explosion exists and the first missile is already destroyed,
        // since a destroyed object tests as false.
        Assert.Contains(Ver(600, () => Um("Explosion") != null && !misseis[0]), v => v);
        Rodar("click AndroidControlSpyDlc.NaoAtiraAk47Modiafied");
        Matar(Chefes[0]);

        ScoreAdm.ScoreDlcSpy = 210;
        Rodar("frames 2", "click AndroidControlSpyDlc.AtiraM4Modiafied", "frames 600", "click AndroidControlSpyDlc.NaoAtiraM4Modiafied");
        // M4 fire over 600 frames hurts the armor below 5000 while Rony keeps 7000.
        Assert.True(Vida(Um("BossRonyArmor")) < 5000);
        Assert.Equal(7000, Vida(Um("BossRony")));

        ScoreAdm.ScoreDlcSpy = 310;
        Rodar("frames 2");
        // Killing every child of the shark group ends the DLC and loads ZerouSpy.
        foreach (GameObject tubarao in Filhos(Chefes[3])) Matar(tubarao);
        Rodar("frames 2");
        Assert.Equal("ZerouSpy", CenaAtiva);
    }

    [Fact]
    public void VidaDosEspiasEFimDeJogo()
    {
        Cena("DlcSpyGame");
        GameObject[] espias = Espias.Select(Um).ToArray();
        // An enemy placed 0.85 left of the first spy brings its bar to 90 within 2 frames.
        Criar(Inimigos[0], Pos(espias[0]).x - 0.85f, Pos(espias[0]).y);
        Rodar("frames 2");
        Assert.Equal(90, Barra(espias[0]));
        ScoreAdm.ScoreDlcSpy = 160;
        Rodar("frames 2");
        GameObject chefe = Chefes[1];
        foreach (GameObject espia in espias)
        {
            Assert.Null(Um("GameOverPainel"));
            // Placing the boss on a spy destroys it, and the panel shows only after all three are
            // gone.
            chefe.transform.position = Pos(espia);
            Rodar("frames 2");
            Assert.False(espia);
        }
        Rodar("frames 1");
        Assert.NotNull(Um("GameOverPainel"));
        Time.timeScale = 0;
        Rodar("click GameOverDlcSpy.VoltarMenu", "frames 31");
        // Going back to the menu restores timeScale 1 after it was 0.
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("MenuInicial", CenaAtiva);
    }
}
