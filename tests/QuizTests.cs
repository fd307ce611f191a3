/*
 * Tests the quiz stage by driving the game through the inherited helpers. AteOQuiz reaches the
 * quiz scene. Responder finds the correct letter through Certa, which matches the on-screen
 * question text against quiz.xml. It then moves the highlight to that letter or the next one,
 * answers, and waits for the next state. The tests check hearts, the life values, the ending
 * screens, the saved value and the scene changes.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class QuizTests : Jogo
{
    /// <summary>The right letter of the question on screen, from the shipped questions file.</summary>
    static string Certa()
    {
        XmlDocument xml = new XmlDocument();
        xml.Load(Path.Combine(AppContext.BaseDirectory, "quiz.xml"));
        string pergunta = De<Text>("pergunta").text;
        // Single throws unless exactly one question node has a value equal to the displayed text.
        return xml.DocumentElement.ChildNodes.Cast<XmlNode>().Single(n => n.Attributes["value"].Value == pergunta)["certo"].InnerText;
    }

    /// <summary>Moves the highlight down to the right answer, or the one after it, answers, and waits
    /// until the quiz comes back or the stage ends.</summary>
    static void Responder(bool certo)
    {
        // Choosing wrong shifts one letter and wraps: if the correct letter is D, (3+1)%4+1 gives
        // 1, which is A; if it is C and the answer is right, the result is 3.
        int alvo = ("ABCD".IndexOf(Certa()) + (certo ? 0 : 1)) % 4 + 1;
        // FirstOrDefault yields 0 when no letter is highlighted.
        int atual = Enumerable.Range(1, 4).FirstOrDefault(i => Ativo("selecionado" + "ABCD"[i - 1]));
        // Down presses wrap past D, so from D (4) to B (2) takes (2-4+4)%4 = 2 presses, and none
        // when already there.
        for (int i = 0; i < (atual == 0 ? alvo : (alvo - atual + 4) % 4); i++) Digitar("down", "wait 1");
        Digitar("space", "wait 1");
        Assert.True(Ativo(certo ? "certo" : "errado"));
        Digitar("wait 130");
        // Capped at 1000 frames, so a stalled stage fails the next assertion instead of hanging.
        for (int i = 0; i < 1000 && !Ativo("quiz") && !Ativo("restart") && !Ativo("congratulations"); i++) Digitar("wait 1");
    }

    static void AteOQuiz()
    {
        Porta(2, 2);
        Assert.Equal("mainQuiz", Cena);
        Digitar("wait 310");
        Assert.True(Ativo("quiz"));
    }

    [Fact]
    public void ErroCustaUmCoracaoDoHeroiETresAcertosVencemESalvamTres()
    {
        AteOQuiz();
        Responder(false);
        Assert.Equal(new[] { false, true, true }, new[] { 1, 2, 3 }.Select(i => Ativo("coracaoPlayer" + i)));
        Assert.Equal(2, De<ScriptPlayer>("heroi").vida);
        Responder(true);
        Assert.Equal(new[] { true, true, false }, new[] { 1, 2, 3 }.Select(i => Ativo("coracaoMonstro" + i)));
        Assert.Equal(2, De<monstroScript>("monstro").vida);
        Assert.True(Ativo("quiz") && !Ativo("boom"));
        Responder(true);
        Responder(true);
        Assert.True(Ativo("congratulations"));
        Assert.False(Ativo("monstro"));
        Digitar("wait 180");
        Assert.Equal("3", Salvo);
        Assert.Equal("mapaJogo", Cena);
    }

    [Fact]
    public void EscolhaDaRespostaETresErrosReiniciam()
    {
        AteOQuiz();
        // Space before any letter is highlighted must not answer.
        Digitar("space", "wait 150");
        Assert.True(Ativo("quiz"));
        Assert.False(Ativo("certo") || Ativo("errado"));
        Digitar("up", "wait 1");
        Assert.True(Ativo("selecionadoD"));
        Digitar("down", "wait 1");
        Assert.True(Ativo("selecionadoA"));
        Digitar("up", "wait 1");
        Assert.True(Ativo("selecionadoD"));
        Assert.Single(new[] { "A", "B", "C", "D" }, l => Ativo("selecionado" + l));

        // Three wrong answers from full hearts empty the hero's hearts.
        for (int i = 0; i < 3; i++) Responder(false);
        Assert.True(Ativo("restart"));
        Assert.False(Ativo("heroi"));
        Digitar("click btnRestartQuiz");
        Assert.Equal("mainQuiz", Cena);
        Assert.True(Ativo("coracaoPlayer1"));
    }
}
