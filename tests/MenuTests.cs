/*
 * Checks the MenuInicial scene: the ad shown on opening, the scene each menu button loads, panels
 * that open and close, the chosen character carried into Game, and spending coins at the bank.
 * Saida runs commands and returns output text that the tests search for scene loads, opened links,
 * quitting and command errors.
 */
using UnityEngine;
using Xunit;
using static Ajuda;

public class MenuTests
{
    [Fact]
    public void AnuncioAoAbrir()
    {
        Assert.Contains("Ad shown: video", Saida("scene MenuInicial", "frames 2"));
    }

    [Fact]
    public void BotoesDoMenu()
    {
        // Each button is tried from a freshly loaded menu, since a working click leaves the menu
        // scene.
        foreach (var (botao, cena) in new[] { ("Jogar", "Game"), ("JogarSpy", "DlcSpyGame"), ("Tutorial", "Tutorial"), ("CreditosFinais", "Creditos") })
        {
            Cena("MenuInicial");
            Rodar("click Menu." + botao);
            Assert.Equal(cena, CenaAtiva);
        }
        Cena("MenuInicial");
        Assert.Contains("Scene loaded: MenuInicial", Saida("click Menu.VoltarMenu", "frames 1"));
        foreach (var (abre, fecha, painel) in new[] { ("MenuExtras", "FecharMenuExtras", "MenuDosExtras"), ("AbrirMenuDasDlcs", "FecharMenuDasDlcs", "MenuDasDlcs") })
        {
            Rodar("click Menu." + abre);
            Assert.NotNull(Um(painel));
            Rodar("click Menu." + fecha);
            Assert.Null(Um(painel));
        }
        // PainelInfo is open when the menu loads and closes through its Fechar button.
        Assert.NotNull(Um("PainelInfo"));
        Rodar("click Fechar.FecharPainelInfo");
        Assert.Null(Um("PainelInfo"));
        Assert.Contains("Open URL: https://www.facebook.com/MelnoTor/", Saida("click OpenLinks.OpenFacebook"));
        Assert.Contains("Quit", Saida("click Menu.Sair"));
        Assert.True(Application.quitRequested);
        // An unknown button name and a frames command with no count must be reported as errors in
        // the output.
        Assert.Contains("has no button", Saida("click Menu.Nada"));
        Assert.Contains("frames takes a number", Saida("frames"));
    }

    [Fact]
    public void EscolheOPersonagemQueJoga()
    {
        Cena("MenuInicial");
        Assert.NotNull(Um("Personagem0"));
        // Left from Personagem0 shows Personagem1, right returns to 0, and right again selects 1
        // before Jogar starts the game with it.
        Rodar("click EscolherPersonagem.ParaEsquerda", "frames 2");
        Assert.Null(Um("Personagem0"));
        Assert.NotNull(Um("Personagem1"));
        Rodar("click EscolherPersonagem.ParaDireita", "frames 2");
        Assert.NotNull(Um("Personagem0"));
        Rodar("click EscolherPersonagem.ParaDireita", "frames 2", "click Menu.Jogar", "frames 2");
        Assert.NotNull(Um("Personagem1"));
        Assert.Null(Um("Personagem0"));

        // The Game scene must still show Personagem1 even after the static index is reset to 0.
        EscolherPersonagem.IndicePersonagem = 0;
        Rodar("scene Game", "frames 2");
        Assert.NotNull(Um("Personagem1"));
    }

    [Fact]
    public void BancoMostraEGastaMoedas()
    {
        // Buying costs one coin, seen in the bank text going from 7 to 6.
        PlayerPrefs.SetInt("Moedas", 7);
        Cena("MenuInicial");
        Assert.Equal("7", Texto("TextoMoedasNoBanco"));
        Rodar("click Banco.Comprar", "frames 1");
        Assert.Equal("6", Texto("TextoMoedasNoBanco"));
    }
}
