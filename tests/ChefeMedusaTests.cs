/*
 * Plays the stages behind doors 4 and 5. In the ship's boss fight, shots fly, the boss star turns
 * and contact brings the failure screen. In the Medusa escape, game over freezes the text and the
 * player until restart, and circling moves then finish the stage and save 6.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ChefeMedusaTests : Jogo
{
    [Fact]
    public void ChefeGiraSeusTirosVoamEOContatoMata()
    {
        Porta(4, 4);
        Assert.Equal("boss_nave", Cena);
        Digitar("space", "wait 1", "space", "wait 4");
        Assert.Equal(-370, Pos("nave").x);
        Assert.Equal(2, Engine.ActiveObjects().Count(o => o.name == "laser"));
        Assert.Equal(-400, De<Rigidbody2D>("laser_inimigo").velocity.x);
        // Only the change is checked: 90 waits must turn the star 45 degrees, half a degree a
        // step.
        float giro = GameObject.Find("estrela_morte").transform.eulerAngles.z;
        Digitar("wait 90");
        Assert.Equal(45, GameObject.Find("estrela_morte").transform.eulerAngles.z - giro, 2);
        Assert.False(Ativo("laser_inimigo") || Ativo("laser"));
        // The shot at the ship's height costs 1 as it enters and 1 for its one frame inside.
        Assert.Equal(178, De<Slider>("health_bar").value, 2);

        Digitar("right 100");
        Assert.Equal(new Vector3(370, 0, 0), Pos("nave"));
        for (int i = 0; i < 400 && Ativo("nave"); i++) Digitar("wait 1");
        Assert.True(Ativo("fracasso") && Ativo("restart"));
        Digitar("click restart");
        Assert.Equal("mapaJogo", Cena);
        // Restarting from failure returns to the map with the saved stage still 4.
        Assert.Equal("4", Salvo);
    }

    [Fact]
    public void FugaDaMedusaPegoParaEDuasVoltasSobrevivemESalvamSeis()
    {
        Porta(5, 5);
        Assert.Equal("medusaCena", Cena);
        Digitar("wait 61");
        Assert.Equal("119", De<Text>("Text").text);
        for (int i = 0; i < 700 && !Ativo("gameover"); i++) Digitar("wait 1");
        Assert.True(Ativo("gameover"));
        // After game over, 60 steps of left and 120 waits change neither the text nor the player's
        // place.
        string parado = De<Text>("Text").text;
        Digitar("left 60", "wait 120");
        Assert.Equal(parado, De<Text>("Text").text);
        Assert.Equal(new Vector3(400, -475, 0), Pos("player"));
        Digitar("click btnRestartMedusa");
        Assert.Equal("medusaCena", Cena);

        for (int i = 0; i < 6 && !Ativo("completed"); i++) Digitar("up right 400", "down right 400", "down left 400", "up left 400");
        Assert.False(Ativo("gameover"));
        Assert.Equal("6", Salvo);
        Digitar("wait 180");
        Assert.Equal("mapaJogo", Cena);
    }
}
