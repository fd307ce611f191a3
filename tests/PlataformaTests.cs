/*
 * Plays the first platform stage: each fall costs one of three hearts, and the third shows game
 * over. AtePortal runs and jumps to the portal, which saves 2 but leaves a saved 4 as it is. The
 * Tiled components make the water blink, set the background layer's opacity and print an error for
 * a leftover ImportBehaviour.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlataformaTests : Jogo
{
    static Vector3 Heroi { get { return Pos("heroi"); } }

    /// <summary>Walks right, jumping at the fall's edge and onto the monster, until the portal is reached.</summary>
    static void AtePortal()
    {
        bool pulou = false;
        for (int i = 0; i < 1500 && !Ativo("completed"); i++)
        {
            float x = Heroi.x;
            GameObject m = GameObject.Find("monstro");
            // Jumps between x 1300 and 1400 or when the monster is less than 110 ahead; pulou bars
            // a press on the next step, so each jump is one tap of space.
            bool pular = !pulou && ((x > 1300 && x < 1400) || (m != null && m.transform.position.x > x && m.transform.position.x - x < 110));
            Digitar(pular ? "right space" : "right");
            pulou = pular;
        }
    }

    [Fact]
    public void QuedaCustaUmCoracaoEOPortalSalvaDoisSemBaixarUmStageMaior()
    {
        Porta(1, 1);
        Assert.Equal("mainPlataforma1", Cena);
        Digitar("right 330", "wait 60");
        Assert.Equal(new[] { true, true, false }, new[] { 1, 2, 3 }.Select(i => Ativo("coracao" + i)));
        Digitar("wait 60");
        Assert.Equal(400, Heroi.x);
        Assert.InRange(Heroi.y, -482, -480);

        AtePortal();
        Assert.False(Ativo("monstro"));
        Assert.True(Ativo("completed"));
        Assert.Equal("2", Salvo);
        // The stage changes to the map exactly 180 waits after completion.
        Digitar("wait 179");
        Assert.Equal("mainPlataforma1", Cena);
        Digitar("wait 1");
        Assert.Equal("mapaJogo", Cena);

        Porta(4, 1);
        AtePortal();
        Digitar("wait 180");
        Assert.Equal("mapaJogo", Cena);
        Assert.Equal("4", Salvo);
    }

    [Fact]
    public void TerceiraQuedaMostraGameOverESemHeroi()
    {
        Porta(1, 1);
        for (int i = 0; i < 3; i++) Digitar("right 330", "wait 120");
        Assert.True(Ativo("gameover"));
        Assert.False(Ativo("heroi") || Ativo("coracao1"));
        Digitar("click btnRestart");
        Assert.Equal("mainPlataforma1", Cena);
        Assert.True(Ativo("coracao3") && Ativo("heroi"));
    }

    [Fact]
    public void ComponentesDoTiledJanelaDoTileOpacidadeEImportEsquecido()
    {
        Porta(1, 1);
        MeshRenderer agua = De<MeshRenderer>("agua");
        // Samples agua.enabled once per wait for 120 waits: it must be off at samples 20 and 80
        // and on at 40 and 100.
        bool[] visto = Enumerable.Range(0, 120).Select(i => { Digitar("wait 1"); return agua.enabled; }).ToArray();
        Assert.False(visto[20] || visto[80]);
        Assert.True(visto[40] && visto[100]);
        Assert.Equal(0.5f, De<MeshRenderer>("camada fundo").material.GetColor("_Color").a);

        TextWriter antes = Console.Out;
        StringWriter saida = new StringWriter();
        // Console output is captured so the error lines the component prints can be counted.
        Console.SetOut(saida);
        GameObject.Find("agua").AddComponent<Tiled2Unity.ImportBehaviour>().ImportName = "fase1";
        Digitar("wait 2");
        Console.SetOut(antes);
        Assert.Equal(2, saida.ToString().Split('\n').Count(l => l.StartsWith("Error: ImportBehaviour fase1 left in scene")));
    }
}
