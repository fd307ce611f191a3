/*
 * Checks that the intro shows twelve distinct lines with one of its three screens at a time. Then
 * checks that the map opens doors by the saved stage, keeps the player between its limits and
 * returns to the menu, and that a closed door does nothing while an open one loads its stage.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class IntroMapaTests : Jogo
{
    [Fact]
    public void IntroMostraAsDozeFalasEmOrdemEDepoisOMapa()
    {
        Iniciar();
        Digitar("click btnStart");
        List<string> falas = new List<string> { De<Text>("Text").text };
        Assert.True(Ativo("tela3"));
        // The one screen expected after each advance: tela3, then tela1 and tela2 in turn.
        int[] telas = { 3, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };
        for (int i = 0; i < 11; i++)
        {
            Digitar(i % 2 == 0 ? "space" : "click pular");
            falas.Add(De<Text>("Text").text);
            Assert.Equal(new[] { telas[i] }, new[] { 1, 2, 3 }.Where(t => Ativo("tela" + t)));
        }
        Assert.Equal(12, falas.Distinct().Count());
        Assert.StartsWith("After following several leads", falas[1]);
        Digitar("space");
        Assert.Equal(falas[11], De<Text>("Text").text);
        Digitar("wait 238");
        Assert.Equal("introCena", Cena);
        Digitar("wait 1");
        Assert.Equal("mapaJogo", Cena);
    }

    static float X { get { return Pos("player").x; } }

    [Fact]
    public void MapaAbrePortasAteOStageEAndaEntreOsLimites()
    {
        Iniciar(2);
        Digitar("click btnContinue");
        Assert.Equal(new[] { true, true, false, false, false }, Enumerable.Range(1, 5).Select(i => De<Animator>("porta" + i).GetBool("aberta")));
        Assert.False(Ativo("textoObscuro"));
        Digitar("right 200");
        // Input during the fade-in leaves the player at its start of -480.
        Assert.Equal(-480, X);
        Digitar("wait 55", "left 10");
        Assert.InRange(X, -511, -504);
        Digitar("right 200");
        Assert.InRange(X, 506, 513);
        Digitar("click btnMenu");
        Assert.Equal("menuInicial", Cena);

        Iniciar(6);
        Digitar("click btnContinue");
        Assert.True(Enumerable.Range(1, 5).All(i => De<Animator>("porta" + i).GetBool("aberta")));
        Assert.True(Ativo("textoObscuro"));
    }

    [Fact]
    public void PortaFechadaNadaFazEAbertaCarregaSeuStage()
    {
        Porta(2, 3);
        Assert.Equal("mapaJogo", Cena);
        // At 400/60 units a step, as Porta's arithmetic takes it, 24 steps cover 160 units, from
        // closed door 3 back to open door 2.
        Digitar("left 24", "space", "wait 1");
        Assert.Equal("mainQuiz", Cena);
    }
}
