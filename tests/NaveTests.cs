/*
 * Plays the ship stage behind door 3. It covers the attribute screen that moves points between
 * health, fuel, force and a shared pool, and a flight whose lasers destroy an enemy before the
 * portal saves 4. It also covers a crash whose restart reopens the stage at the attribute screen.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class NaveTests : Jogo
{
    /// <summary>
    /// Gives health, fuel and force, then the pool read from the slider.
    /// </summary>
    static int[] Valores() { return new[] { "health", "fuel", "force" }.Select(n => De<botao>(n).valor).Append((int)De<Slider>("slider").value).ToArray(); }
    /// <summary>
    /// A plus or minus button counts as shown when its local y is 0.
    /// </summary>
    static bool Visivel(string botao) { return GameObject.Find(botao).transform.localPosition.y == 0; }
    static void Clicar(string botao, int vezes) { for (int i = 0; i < vezes; i++) Digitar("click " + botao); }

    [Fact]
    public void TelaDeAtributosMovePontosEntreAtributoEPoolDentroDeUmACinco()
    {
        Porta(3, 3);
        Digitar("wait 1");
        Assert.Equal(new[] { 2, 2, 2, 2 }, Valores());
        Assert.Equal("MASSA: 17000 kg", De<Text>("massa").text);
        // From 2, 2, 2 with 2 in the pool, three clicks of force plus move only the two pool
        // points, giving force 4; four clicks of minus then stop force at 1.
        Clicar("forcemais", 3);
        Assert.Equal(new[] { 2, 2, 4, 0 }, Valores());
        Assert.False(Visivel("forcemais") || Visivel("healthmais"));
        Clicar("forcemenos", 4);
        Assert.Equal(new[] { 2, 2, 1, 3 }, Valores());
        Assert.False(Visivel("forcemenos"));
        Clicar("healthmenos", 1);
        Clicar("fuelmais", 4);
        Assert.Equal(new[] { 1, 5, 1, 1 }, Valores());
        Assert.False(Visivel("fuelmais"));
        Assert.True(Visivel("forcemais"));
        Assert.Equal("MASSA: 39500 kg", De<Text>("massa").text);
        Clicar("fuelmenos", 4);
        Clicar("healthmenos", 1);
        Assert.Equal(new[] { 1, 1, 1, 5 }, Valores());

        Digitar("click confirmar");
        Assert.True(Ativo("nave") && Ativo("cenajogo"));
        // Engine.Click must report that healthmais can no longer be clicked.
        Assert.False(Engine.Click("healthmais"));
    }

    [Fact]
    public void VooAtiraNoInimigoEChegaAoPortalQueSalvaQuatro()
    {
        Porta(3, 3);
        Digitar("click confirmar", "space", "wait 1");
        Assert.Equal(-370, Pos("nave").x);
        Assert.Equal(525, De<Rigidbody2D>("laser").velocity.x);
        for (int i = 0; i < 600 && !Ativo("sucesso"); i++) Digitar("space", "wait 1");
        Assert.False(Ativo("nave_inimigo1_0"));
        Assert.Equal(2, Engine.ActiveObjects().Count(o => o.name == "asteroid"));
        for (int i = 0; i < 600 && !Ativo("sucesso"); i++) Digitar("wait 1");
        Assert.Equal("4", Salvo);
        Digitar("wait 240");
        Assert.Equal("mapaJogo", Cena);
    }

    [Fact]
    public void ContatoComOInimigoMataEORestartRecomecaOStage()
    {
        Porta(3, 3);
        // Drifting right and back leaves the ship between 250 and 290, where waiting ends in the
        // failure screen.
        Digitar("click confirmar", "wait 130", "right 62", "left 62");
        Assert.InRange(Pos("nave").x, 250, 290);
        for (int i = 0; i < 700 && Ativo("nave"); i++) Digitar("wait 1");
        Assert.True(Ativo("fracasso") && Ativo("restart"));
        Assert.False(Ativo("nave") || Ativo("sucesso"));
        Digitar("click restart");
        Assert.Equal("jogo_nave", Cena);
        Assert.True(Ativo("atributos") && !Ativo("nave"));
    }
}
