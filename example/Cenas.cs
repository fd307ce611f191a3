/*
 * Builds each scene of the game in code. Registrar hands each builder method to SceneManager under
 * its scene name, and a builder runs only when its scene is loaded. The small helpers (Objeto,
 * Caixa, Botao, Texto, Barra, Corpo, Som, Camera) make objects and attach colliders, bodies, text,
 * sliders, sounds and cameras. Each builder composes them and then assigns the fields that the
 * game scripts read. Objects made with ativo false stay hidden until a script turns them on. The
 * two ship stages share their HUD through Painel, which hands the pieces back through out
 * parameters.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Each scene built in code, as the engine would load it (shared/scenes.md): the objects, their
/// components and the Inspector fields wired. Registered in build order.
/// </summary>
public static class Cenas
{
    /// <summary>
    /// The call order sets the build indices, from 0 for menuInicial to 7 for medusaCena, which
    /// LoadScene(int) uses. Calling this again replaces each builder under the same name and keeps
    /// its index.
    /// </summary>
    public static void Registrar()
    {
        SceneManager.Register("menuInicial", menuInicial);
        SceneManager.Register("introCena", introCena);
        SceneManager.Register("mapaJogo", mapaJogo);
        SceneManager.Register("mainPlataforma1", mainPlataforma1);
        SceneManager.Register("mainQuiz", mainQuiz);
        SceneManager.Register("boss_nave", boss_nave);
        SceneManager.Register("jogo_nave", jogo_nave);
        SceneManager.Register("medusaCena", medusaCena);
    }

    /// <summary>
    /// Parenting comes before localPosition is set, so under a parent x and y are offsets from it.
    /// For example, the hearts placed under the camera in mainPlataforma1 follow the camera.
    /// </summary>
    static GameObject Objeto(string nome, float x, float y, GameObject pai = null, bool ativo = true)
    {
        GameObject o = new GameObject(nome);
        if (pai != null) o.transform.parent = pai.transform;
        o.transform.localPosition = new Vector3(x, y, 0);
        o.SetActive(ativo);
        return o;
    }

    /// <summary>
    /// With gatilho true the box reports overlaps without blocking. The scenes use this for ground
    /// strips, portals, barriers and lasers.
    /// </summary>
    static BoxCollider2D Caixa(GameObject o, float largura, float altura, bool gatilho = false)
    {
        BoxCollider2D c = o.AddComponent<BoxCollider2D>();
        c.size = new Vector2(largura, altura);
        c.isTrigger = gatilho;
        return c;
    }

    /// <summary>
    /// The 100 by 40 box is what makes the object clickable. Engine.Click sends OnMouseDown only to
    /// an object that has a Collider2D and no Button, and only when the object lies in the camera's
    /// view.
    /// </summary>
    static GameObject Botao(string nome, float x, float y, GameObject pai = null, bool ativo = true)
    {
        GameObject o = Objeto(nome, x, y, pai, ativo);
        Caixa(o, 100, 40);
        return o;
    }

    /// <summary>
    /// Returns the Text component, not the object, so callers that need the object read
    /// .gameObject.
    /// </summary>
    static Text Texto(string nome, float x, float y, GameObject pai = null, string texto = "", bool ativo = true)
    {
        Text t = Objeto(nome, x, y, pai, ativo).AddComponent<Text>();
        t.text = texto;
        return t;
    }

    static Slider Barra(string nome, float x, float y, GameObject pai)
    {
        return Objeto(nome, x, y, pai).AddComponent<Slider>();
    }

    /// <summary>
    /// Gravity defaults to 0, so bodies float unless a scale is given. In these scenes only heroi
    /// gets one (60). Kinematic bodies (the moving platform and the monster) are moved by their
    /// scripts rather than pushed by collisions.
    /// </summary>
    static Rigidbody2D Corpo(GameObject o, float gravidade = 0, bool cinematico = false)
    {
        Rigidbody2D r = o.AddComponent<Rigidbody2D>();
        r.gravityScale = gravidade;
        r.isKinematic = cinematico;
        return r;
    }

    /// <summary>
    /// The clip is only a name here. The object sits at 0,0 of its parent.
    /// </summary>
    static GameObject Som(string nome, string clip, GameObject pai = null)
    {
        GameObject o = Objeto(nome, 0, 0, pai);
        o.AddComponent<AudioSource>().clip = new AudioClip(clip);
        return o;
    }

    /// <summary>
    /// Objeto places the camera at z 0, and its world position is then moved back to z -10, behind
    /// the objects on the z 0 plane. The view reaches tamanho up and down and
    /// tamanho*largura/altura to each side. With the defaults that is 300 and 300*800/600 = 400.
    /// </summary>
    static GameObject Camera(float x, float y, float tamanho = 300, int largura = 800, int altura = 600)
    {
        GameObject o = Objeto("Main Camera", x, y);
        o.transform.position = new Vector3(x, y, -10);
        UnityEngine.Camera c = o.AddComponent<UnityEngine.Camera>();
        c.orthographicSize = tamanho;
        c.pixelWidth = largura;
        c.pixelHeight = altura;
        return o;
    }

    /// <summary>
    /// btnContinue starts inactive, and btnStart receives a reference to it. The credits layer
    /// starts hidden and is handed to both btnCredits and btnCloseCredits. The close button is a
    /// child of that layer, so it is inactive and cannot be clicked while the layer is hidden.
    /// </summary>
    static void menuInicial()
    {
        Camera(0, 0);
        GameObject continuar = Botao("btnContinue", 0, 0, null, false);
        continuar.AddComponent<btnContinue>();
        Botao("btnStart", 0, 60).AddComponent<btnStart>().continuar = continuar;
        GameObject creditos = Objeto("creditos", 0, 0, null, false);
        Botao("btnCredits", 0, -60).AddComponent<btnCredits>().creditosJogo = creditos;
        Botao("btnCloseCredits", 0, -200, creditos).AddComponent<btnCloseCredits>().layerCredit = creditos;
        Botao("btnQuit", 0, -120).AddComponent<btnQuit>();
    }

    /// <summary>
    /// Only tela3 starts visible. introScript gets all three screens and the text, and the skip
    /// button gets introScript's own object.
    /// </summary>
    static void introCena()
    {
        Camera(0, 0);
        introScript intro = Objeto("telaFala", 0, 0).AddComponent<introScript>();
        intro.texto = Texto("Text", 0, -200);
        intro.tela1 = Objeto("tela1", -200, 0, null, false);
        intro.tela2 = Objeto("tela2", 200, 0, null, false);
        intro.tela3 = Objeto("tela3", 0, 0);
        Botao("pular", 340, -260).AddComponent<introSkipScript>().telaFala = intro.gameObject;
    }

    /// <summary>
    /// The six doors stand 160 apart, from x -400 to 400. The player starts at -480, left of the
    /// first door.
    /// </summary>
    static void mapaJogo()
    {
        Camera(0, 0);
        GameObject[] portas = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            portas[i] = Objeto("porta" + (i + 1), -400 + 160 * i, 0);
            portas[i].AddComponent<Animator>();
            // Only porta1 to porta5 get a trigger box; porta6 has an Animator but no collider.
            if (i < 5) Caixa(portas[i], 60, 120, true);
        }
        GameObject player = Objeto("player", -480, 0);
        playerScript p = player.AddComponent<playerScript>();
        p.porta1 = portas[0]; p.porta2 = portas[1]; p.porta3 = portas[2];
        p.porta4 = portas[3]; p.porta5 = portas[4]; p.porta6 = portas[5];
        // The "?" text starts hidden, and playerScript receives its object rather than the Text.
        p.textoObscuro = Texto("textoObscuro", 0, 200, null, "?", false).gameObject;
        player.AddComponent<Animator>();
        player.AddComponent<SpriteRenderer>();
        Corpo(player);
        Caixa(player, 60, 100);
        Botao("btnMenu", 340, 260).AddComponent<voltarMenuPrincipal>();
    }

    /// <summary>Ground from x 0 to 1400 and 1600 to 3400 with its top at y -530, a fall between them,
    /// the monster's patrol from 2000 to 2400 and the portal at 3200.</summary>
    static void mainPlataforma1()
    {
        // With the default size the view spans x -99 to 701 and y -485 to 115.
        GameObject camera = Camera(301, -185);
        Chao(700, 1400);
        Chao(2500, 1800);
        // This trigger lies 200 wide under the gap between the two grounds, well below their top.
        Caixa(Objeto("barreiraMorte", 1500, -800), 200, 50, true);
        GameObject plat = Objeto("plataforma", 2800, -200);
        plat.AddComponent<plataforma>();
        Corpo(plat, 0, true);
        Caixa(plat, 200, 40);
        // The child is at local y 25, so its 10-tall trigger spans 20 to 30 above the platform's
        // centre. That is just over the top of the 40-tall solid box, matching the strips that
        // Chao lays on the ground.
        Caixa(Objeto("plataformaCol", 0, 25, plat), 200, 10, true);
        GameObject monstro = Objeto("monstro", 2200, -480);
        monstro.AddComponent<monstro>();
        Corpo(monstro, 0, true);
        Caixa(monstro, 30, 50);
        // Scales the monster to twice its size in x and y.
        monstro.transform.localScale = new Vector3(2, 2, 1);
        // The two thin triggers stand 20 beyond each end of the patrol span.
        Caixa(Objeto("barreira", 1980, -480), 10, 100, true);
        Caixa(Objeto("barreira", 2420, -480), 10, 100, true);
        Caixa(Objeto("portal", 3200, -480), 40, 200, true);
        // The hearts are children of the camera at local x -350, -300 and -250 (from -400 + 50*i)
        // and y 250, so they stay fixed on screen as the camera moves.
        for (int i = 1; i <= 3; i++) Objeto("coracao" + i, -400 + 50 * i, 250, camera);

        GameObject heroi = Objeto("heroi", 400, -480);
        heroiScript h = heroi.AddComponent<heroiScript>();
        // Both end layers are children of the camera, centred on it and hidden. The two buttons
        // below sit inside gameover, so they appear only with it.
        h.completed = Objeto("completed", 0, 0, camera, false);
        h.gameover = Objeto("gameover", 0, 0, camera, false);
        Botao("btnRestart", -100, -100, h.gameover).AddComponent<btnRestart>();
        Botao("btnVoltarMenu", 100, -100, h.gameover).AddComponent<btnVoltarMenu>();
        // Index 0 is "pisao" and index 1 is "morte".
        h.otherClip = new AudioClip[] { new AudioClip("pisao"), new AudioClip("morte") };
        heroi.AddComponent<Animator>();
        Corpo(heroi, 60);
        // Centred at y -480, the 98-tall box has its bottom at -529, one unit above the ground top
        // at -530.
        Caixa(heroi, 68, 98);
        heroi.AddComponent<SpriteRenderer>();
        heroi.AddComponent<AudioSource>();

        GameObject mapa = Objeto("mapa Tiled", 0, 0);
        mapa.AddComponent<Tiled2Unity.SortingLayerExposed>();
        GameObject camada = Objeto("camada fundo", 0, 0, mapa);
        camada.AddComponent<MeshRenderer>().material = new Material("_Color");
        // The material is made with a _Color property, so HasProperty finds one for the layer's
        // shader settings. The initial opacity is 0.5.
        camada.AddComponent<Tiled2Unity.TiledInitialShaderProperties>().InitialOpacity = 0.5f;
        GameObject agua = Objeto("agua", 1500, -700, mapa);
        agua.AddComponent<MeshRenderer>();
        Tiled2Unity.TileAnimator anim = agua.AddComponent<Tiled2Unity.TileAnimator>();
        anim.StartTime = 0.5f;
        anim.Duration = 0.5f;
        // The water tile's animation starts at 0.5 s, each frame lasts 0.5 s, and a full cycle
        // takes 1 s.
        anim.TotalAnimationTime = 1f;
    }

    /// <summary>
    /// Each ground piece is a solid box 100 tall centred at y -580, with its top at -530. A 10-tall
    /// trigger strip centred at -525 covers -530 to -520, lying right on that top.
    /// </summary>
    static void Chao(float x, float largura)
    {
        Caixa(Objeto("chao", x, -580), largura, 100);
        Caixa(Objeto("plataformaCol", x, -525), largura, 10, true);
    }

    static void mainQuiz()
    {
        // A size of 50 gives a view 100 tall and about 133 wide (50*800/600 each side), so this
        // scene works in small units.
        Camera(0, 0, 50);
        GameObject heroi = Objeto("heroi", -100, -22.7f);
        ScriptPlayer sp = heroi.AddComponent<ScriptPlayer>();
        heroi.AddComponent<Animator>();
        GameObject bola = Objeto("boladefogo", -47, -10, null, false);
        fireball f = bola.AddComponent<fireball>();
        // The explosion starts hidden at the monster's spot.
        GameObject boom = Objeto("boom", 46, -22.7f, null, false);
        boomScript b = boom.AddComponent<boomScript>();
        Animator explosao = boom.AddComponent<Animator>();
        // The untagged state lasts 0.5 s, 30 frames of 1/60 s, and then the Animator moves to
        // "Parado" and stays there, since the last state never advances. Each time boom is enabled
        // it restarts at the untagged state.
        explosao.AddState("", 0.5f);
        explosao.AddState("Parado", 1f);
        GameObject monstro = Objeto("monstro", 46, -22.7f);
        monstroScript m = monstro.AddComponent<monstroScript>();
        monstro.AddComponent<Animator>();

        GameObject quiz = Objeto("quiz", 0, 0, null, false);
        quizScript q = quiz.AddComponent<quizScript>();
        // quiz.xml is read from the program's folder while the scene is being built. If the file
        // is missing, File.ReadAllText throws and the scene is not built.
        q.Text_Asset = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "quiz.xml")));
        q.heroi = heroi;
        q.monstro = monstro;
        q.pergunta = Texto("pergunta", 0, 35, quiz).gameObject;
        GameObject[] respostas = new GameObject[4], selecionados = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // The answers are named respostaA to respostaD, on rows at y 20, 10, 0 and -10. Each
            // marker sits at x -30 on the same row, hidden.
            respostas[i] = Texto("resposta" + "ABCD"[i], 0, 20 - 10 * i, quiz).gameObject;
            selecionados[i] = Objeto("selecionado" + "ABCD"[i], -30, 20 - 10 * i, quiz, false);
        }
        q.respostaA = respostas[0]; q.respostaB = respostas[1]; q.respostaC = respostas[2]; q.respostaD = respostas[3];
        q.selecionadoA = selecionados[0]; q.selecionadoB = selecionados[1]; q.selecionadoC = selecionados[2]; q.selecionadoD = selecionados[3];
        // certo and errado share one spot and both start hidden.
        q.certo = Objeto("certo", 30, 35, quiz, false);
        q.errado = Objeto("errado", 30, 35, quiz, false);
        q.objetoQuiz = quiz;

        // Monster hearts sit at x 38, 46 and 54, and player hearts at -54, -46 and -38, all at y
        // 45.
        for (int i = 1; i <= 3; i++)
        {
            Objeto("coracaoMonstro" + i, 30 + 8 * i, 45, null);
            Objeto("coracaoPlayer" + i, -62 + 8 * i, 45, null);
        }
        GameObject congratulations = Objeto("congratulations", 0, 0, null, false);
        GameObject restart = Objeto("restart", 0, 0, null, false);
        Botao("btnRestartQuiz", -20, -40, restart).AddComponent<btnRestartQuiz>();
        Botao("btnVoltarMapaQuiz", 20, -40, restart).AddComponent<btnVoltarMapaQuiz>();

        // The wiring comes last because every object must exist first. The quiz object is passed
        // both as quiz and as canvasQuiz.
        sp.boladefogo = bola; sp.quiz = quiz;
        f.boom = boom; f.monstro = monstro;
        b.monstro = monstro; b.congratulations = congratulations; b.quiz = quiz; b.canvasQuiz = quiz;
        m.quiz = quiz; m.layerRestart = restart; m.heroi = heroi; m.canvasQuiz = quiz;
    }

    /// <summary>The HUD, the laser template and the end layers that both ship stages have.</summary>
    static void Painel(GameObject pai, GameObject nave, GameObject camera, out Text[] textos, out Slider fuel, out Slider vida, out GameObject laser, out GameObject fracasso, out GameObject audio_morte, out GameObject restart)
    {
        // The order is velocity, force, mass, score. Callers read the four texts by these indices.
        textos = new Text[] { Texto("t_velocidade", -300, 280, pai), Texto("t_force", -300, 260, pai), Texto("t_massa", -300, 240, pai), Texto("t_score", 300, 280, pai) };
        fuel = Barra("fuel", 0, 280, pai);
        vida = Barra("health_bar", 0, 260, pai);
        // The laser template stays inactive, with a gravity-free body and a 20 by 6 trigger, the
        // same as the enemy shots.
        laser = Objeto("laser", 0, 0, pai, false);
        Corpo(laser);
        Caixa(laser, 20, 6, true);
        fracasso = Texto("fracasso", 0, 50, pai, "FRACASSO", false).gameObject;
        audio_morte = Som("audio_morte", "morte", pai);
        restart = Botao("restart", 0, -50, pai, false);
        // Gives the ship an Animator, a renderer, a body without gravity and a trigger box. In
        // jogo_nave the ship is still inactive at this point.
        nave.AddComponent<Animator>();
        nave.AddComponent<SpriteRenderer>();
        Corpo(nave);
        Caixa(nave, 60, 40, true);
    }

    /// <summary>
    /// The stage opens on the attribute screen. The ship and the play area cenajogo start inactive
    /// and are handed only to dist_atributos, which the confirmar button calls.
    /// </summary>
    static void jogo_nave()
    {
        GameObject camera = Camera(0, 0);
        camera.AddComponent<dados_cam>();
        GameObject nave = Objeto("nave", 0, 0, null, false);
        GameObject cena = Objeto("cenajogo", 0, 0, null, false);

        GameObject atributos = Objeto("atributos", 0, 0);
        atributos.AddComponent<Canvas>();
        dist_atributos d = atributos.AddComponent<dist_atributos>();
        Slider pool = Barra("slider", 0, 180, atributos);
        // The shared pool slider runs from 0 to 5 and starts at 2.
        pool.maxValue = 5;
        pool.value = 2;
        Button[] botoes = new Button[6];
        string[] nomes = { "health", "fuel", "force" };
        GameObject[] linhas = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // Rows health, fuel and force sit at y 100, 0 and -100. Plus buttons take even slots
            // and minus buttons odd ones, so health uses 0 and 1, fuel 2 and 3, and force 4 and 5,
            // as read below.
            GameObject linha = linhas[i] = Objeto(nomes[i], -100, 100 - 100 * i, atributos);
            linha.AddComponent<Text>();
            botao v = linha.AddComponent<botao>();
            v.slider = pool;
            botoes[2 * i] = Objeto(nomes[i] + "mais", 200, 0, linha).AddComponent<Button>();
            // v is declared inside the loop, so each lambda captures its own row's botao and not a
            // shared variable.
            botoes[2 * i].onClick.AddListener(() => v.botaoclick(1));
            botoes[2 * i + 1] = Objeto(nomes[i] + "menos", 100, 0, linha).AddComponent<Button>();
            botoes[2 * i + 1].onClick.AddListener(() => v.botaoclick(-1));
        }
        d.b_healthmais = botoes[0]; d.b_healthmenos = botoes[1]; d.b_fuelmais = botoes[2];
        d.b_fuelmenos = botoes[3]; d.b_forcemais = botoes[4]; d.b_forcemenos = botoes[5];
        d.health = linhas[0]; d.fuel = linhas[1]; d.force = linhas[2];
        d.slider = pool;
        d.massa = Texto("massa", 0, -180, atributos);
        d.cenajogo = cena;
        d.nave = nave;
        Objeto("confirmar", 200, -250, atributos).AddComponent<Button>().onClick.AddListener(d.confirma);

        // Everything under mapa scrolls with it at 350 a second. For example, the portal at local
        // x 6000 starts at world x 5586 and reaches x 0 after about 16 s.
        GameObject mapa = Objeto("mapa Si FI", -414, -2200, cena);
        mapa.AddComponent<move_scene_space>().vel = 350;
        // The enemy is a child of cena, not of mapa, so it does not scroll with the map.
        GameObject inimigo = Objeto("nave_inimigo1_0", 0, 0, cena, false);
        GameObject aparece = Objeto("inimigo aparece", 1400, 2200, mapa);
        // The object is at world x 986 (1400 - 414). The -560 offset moves the trigger's centre to
        // x 426.
        Caixa(aparece, 20, 600, true).offset = new Vector2(-560, 0);
        aparece.AddComponent<inimigo_aparece>().inimigo = inimigo;
        // One sound object serves all three asteroids.
        GameObject somAsteroide = Som("som asteroide", "explosao", cena);
        float[,] asteroides = { { 1800, 2400 }, { 2300, 2000 }, { 3600, 2200 } };
        for (int i = 0; i < 3; i++)
        {
            GameObject a = Objeto("asteroid", asteroides[i, 0], asteroides[i, 1], mapa);
            a.AddComponent<asteroid>().audio = somAsteroide;
            Caixa(a, 60, 60, true);
        }
        GameObject feixe = Objeto("laser_unico", 4500, 2200, mapa);
        laser_unico u = feixe.AddComponent<laser_unico>();
        u.intervalo = 1;
        // The beam starts hidden as a child of laser_unico, as a trigger 600 tall. intervalo is 1.
        u.laser_ligado = Objeto("laser_entrada_0", 0, 0, feixe, false);
        Caixa(u.laser_ligado, 20, 600, true);
        GameObject portal = Objeto("portal_saida", 6000, 2200, mapa);
        portal_nave pn = portal.AddComponent<portal_nave>();
        Caixa(portal, 80, 600, true);

        move_inimigo mi = inimigo.AddComponent<move_inimigo>();
        mi.player = nave;
        mi.audio = Som("som inimigo", "explosao", cena);
        Corpo(inimigo);
        Caixa(inimigo, 60, 60, true);
        GameObject somTiroInimigo = Som("som tiro inimigo", "tiro", cena);
        GameObject[] tiros = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // The four enemy shots are hidden children of the enemy at x -40 and y 20, 7, -6 and
            // -19 (20 - 13*i).
            tiros[i] = Objeto("laser_inimigo" + (i + 1), -40, 20 - 13 * i, inimigo, false);
            laser_inimigo li = tiros[i].AddComponent<laser_inimigo>();
            li.objetoTela = camera;
            li.audio = somTiroInimigo;
            Corpo(tiros[i]);
            Caixa(tiros[i], 20, 6, true);
        }
        mi.laser_inimigo1 = tiros[0]; mi.laser_inimigo2 = tiros[1]; mi.laser_inimigo3 = tiros[2]; mi.laser_inimigo4 = tiros[3];

        Painel(cena, nave, camera, out Text[] textos, out Slider fuel, out Slider vida, out GameObject laser, out GameObject fracasso, out GameObject audio_morte, out GameObject restart);
        // Here the restart button gets restartNave1, while the boss stage gives its button
        // btnVoltarMenu.
        restart.AddComponent<restartNave1>();
        laser l = laser.AddComponent<laser>();
        l.objetoNave = nave; l.objetoTela = camera; l.audio = Som("som laser", "laser", cena);
        pn.objetomapa = mapa; pn.nave = nave; pn.camera = camera;
        pn.sucesso = Texto("sucesso", 0, 50, cena, "SUCESSO", false).gameObject;
        movenave mn = nave.AddComponent<movenave>();
        mn.t_velocidade = textos[0]; mn.t_force = textos[1]; mn.t_massa = textos[2]; mn.t_score = textos[3];
        mn.fuel = fuel; mn.health_bar = vida; mn.laser = laser; mn.objetoTela = camera;
        mn.fracasso = fracasso; mn.audio_morte = audio_morte; mn.restart = restart;
    }

    /// <summary>
    /// Unlike jogo_nave, the ship and scene are active from the start and there is no attribute
    /// screen.
    /// </summary>
    static void boss_nave()
    {
        GameObject camera = Camera(0, 0);
        camera.AddComponent<dados_cam_boss>();
        GameObject cena = Objeto("cena", 0, 0);
        GameObject nave = Objeto("nave", 0, 0);
        Painel(cena, nave, camera, out Text[] textos, out Slider fuel, out Slider vida, out GameObject laser, out GameObject fracasso, out GameObject audio_morte, out GameObject restart);
        restart.AddComponent<btnVoltarMenu>();
        laser_faseboss l = laser.AddComponent<laser_faseboss>();
        l.objetoNave = nave; l.objetoTela = camera; l.audio = Som("som laser", "laser", cena);
        GameObject estrela = Objeto("estrela_morte", 300, 0);
        estrela.AddComponent<laser_estrela>().rotacao = 30;
        Corpo(estrela);
        // The boss body has a solid 150 by 150 box, unlike the trigger boxes of the ships and
        // shots. Its rotacao is 30.
        Caixa(estrela, 150, 150);
        GameObject somTiro = Som("som tiro inimigo", "tiro", cena);
        for (int i = 0; i < 3; i++)
        {
            // The three boss shots are top-level objects at x 150 and y 100, 0 and -100, sharing
            // one sound.
            GameObject tiro = Objeto("laser_inimigo", 150, 100 - 100 * i);
            laser_boss lb = tiro.AddComponent<laser_boss>();
            lb.objetoTela = camera;
            lb.audio = somTiro;
            Corpo(tiro);
            Caixa(tiro, 20, 6, true);
        }
        move_nave_boss mn = nave.AddComponent<move_nave_boss>();
        mn.t_velocidade = textos[0]; mn.t_force = textos[1]; mn.t_massa = textos[2]; mn.t_score = textos[3];
        mn.fuel = fuel; mn.health_bar = vida; mn.laser = laser; mn.objetoTela = camera;
        mn.fracasso = fracasso; mn.audio_morte = audio_morte; mn.restart = restart;
    }

    static void medusaCena()
    {
        // A size of 475 on a 1600 by 950 view gives a half-width of 475*1600/950 = 800. The camera
        // at 800,-475 therefore shows x 0 to 1600 and y -950 to 0.
        Camera(800, -475, 475, 1600, 950);
        Texto("Text", 800, -30, null, "120");
        GameObject player = Objeto("player", 400, -475);
        playerMedusa p = player.AddComponent<playerMedusa>();
        p.completed = Objeto("completed", 800, -400, null, false);
        p.gameover = Objeto("gameover", 800, -475, null, false);
        Botao("btnRestartMedusa", -100, -100, p.gameover).AddComponent<btnRestartMedusa>();
        Botao("btnVoltarMenu", 100, -100, p.gameover).AddComponent<btnVoltarMenu>();
        Corpo(player);
        Caixa(player, 40, 40);
        GameObject medusa = Objeto("medusa", 800, -475);
        // The medusa gets the player object, and its 40 by 40 box is a trigger, unlike the
        // player's solid one.
        medusa.AddComponent<medusaPlayer>().player = player;
        Caixa(medusa, 40, 40, true);
    }
}
