/*
 * Checks the start menu: continue shows only with a saved stage, credits open and close, new game
 * saves 1 and opens the intro, continue opens the map, and quit requests exit.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Jogo
{
    [Fact]
    public void NovoJogoCreditosEContinuar()
    {
        Iniciar();
        Assert.False(Ativo("btnContinue"));
        Digitar("click btnCredits");
        Assert.True(Ativo("creditos"));
        // Continue is hidden with no save, so clicking it leaves the menu as it is.
        Digitar("click btnCloseCredits", "click btnContinue");
        Assert.False(Ativo("creditos"));
        Assert.Equal("menuInicial", Cena);
        Digitar("click btnStart");
        Assert.Equal("1", Salvo);
        Assert.Equal("introCena", Cena);

        Iniciar(3);
        Assert.True(Ativo("btnContinue"));
        Digitar("click btnContinue");
        Assert.Equal("mapaJogo", Cena);
        Assert.Equal("3", Salvo);
        Digitar("click btnMenu", "click btnQuit");
        Assert.True(Application.quitRequested);
    }
}
