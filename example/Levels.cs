// The start's levels: the objects, names, tags, components and field values that an editor would
// set and the scripts look up. Art and sound are blank placeholders with names.
using UnityEngine;
using UnityEngine.UI;

public static class Levels
{
    /// <summary>
    /// Without a parent the object sits at (x, y); with one it starts on the parent and is moved by
    /// (x, y). For example, Spot under LineStart at (-1.5, -0.5), moved by (2, 0), lands at (0.5,
    /// -0.5).
    /// </summary>
    static GameObject Make(string name, string tag, GameObject parent, float x, float y)
    {
        GameObject g = new GameObject(name);
        if (tag != null)
        {
            g.tag = tag;
        }
        if (parent)
        {
            g.transform.SetParent(parent.transform);
            // SetParent keeps the world place, so this line zeroes the offset from the parent;
            // Translate below then makes the offset exactly (x, y).
            g.transform.position = parent.transform.position;
        }
        g.transform.Translate(new Vector2(x, y));
        return g;
    }

    static GameObject Label(string name, GameObject parent, float x, float y, string text)
    {
        GameObject g = Make(name, null, parent, x, y);
        g.AddComponent<GUIText>().text = text;
        return g;
    }

    /// <summary>
    /// Press checks this collider's enabled flag, and touch and hit reach an object only through a
    /// collider.
    /// </summary>
    static GameObject Button(string name, GameObject parent, float x, float y)
    {
        GameObject g = Make(name, null, parent, x, y);
        g.AddComponent<BoxCollider2D>();
        return g;
    }

    static GameObject Painted(GameObject g, string material)
    {
        g.AddComponent<Renderer>().material = new Material { name = material };
        return g;
    }

    /// <summary>
    /// Names count from zero: Materials("bg", 6) gives bg0 to bg5.
    /// </summary>
    static Material[] Materials(string name, int count)
    {
        Material[] materials = new Material[count];
        for (int i = 0; i < count; i++)
        {
            materials[i] = new Material { name = name + i };
        }
        return materials;
    }

    static GameObject Bulb(GameObject g)
    {
        g.AddComponent<LinghtCtr>().speed = 0.03f;
        g.AddComponent<ChecckLinght>();
        g.AddComponent<Collider2D>();
        return g;
    }

    /// <summary>
    /// Loading a level destroys every top-level object not marked to keep, prefabs included, so
    /// each load builds its prefabs again. AddComponent sends Awake at once to an object in the
    /// level, before the fields below it are set; Start comes later, at the first step.
    /// </summary>
    public static void InGame()
    {
        GameObject camera = Make("Main Camera", "MainCamera", null, 0, 0);
        camera.AddComponent<Camera>();
        camera.AddComponent<ControllingCameraAspec>();

        GameObject sound = Make("Sound", "Sound", null, 0, 0);
        sound.AddComponent<AudioSource>();
        SoundCtr soundCtr = sound.AddComponent<SoundCtr>();
        soundCtr._click = new AudioClip { name = "click" };
        soundCtr._jump = new AudioClip { name = "jump" };
        soundCtr._diamon = new AudioClip { name = "diamon" };
        soundCtr._light = new AudioClip { name = "light" };
        soundCtr._lose = new AudioClip { name = "lose" };

        Painted(Make("BackGround", "BackGround", null, 0, 0), "bg").AddComponent<RandomBG>()._materials = Materials("bg", 6);

        // Player, Poin and Head each carry a collider, and Circle has none, so a touch gives the
        // target three contacts.
        GameObject player = Make("Player", "Player", null, -1.5f, 0);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Collider2D>();
        PlayerControl control = player.AddComponent<PlayerControl>();
        control.jump = 5;
        control.speedUp = 0.01f;
        GameObject circle = Make("Circle", null, player, 0, 0);
        circle.AddComponent<SpriteRenderer>().material = new Material { name = "circle" };
        // Eight skins, circle0 to circle7, the same count as the circles built in ChoseCircle.
        Sprite[] skins = new Sprite[8];
        for (int k = 0; k < 8; k++)
        {
            skins[k] = new Sprite { name = "circle" + k };
        }
        circle.AddComponent<SpritesCtr>().circleSprites = skins;
        Make("Poin", "Poin", player, 0, 0).AddComponent<Collider2D>();
        Make("Head", "ActiveLinght", player, 0, 0.3f).AddComponent<Collider2D>();

        Make("Ground", null, null, 0, -5).AddComponent<Collider2D>();
        // Example.Click calls GameManager.SetJump for a press on an object named Play.
        GameObject play = Button("Play", null, 0, 0);
        GameObject score = Label("Score", null, 0, 4, "00");
        score.AddComponent<FontCtr>().abs = 8;

        GameObject startScreen = Make("StartScreen", null, null, 0, 0);
        GameObject tap = Label("TapToJump", startScreen, 0, -2, "TAP TO JUMP");
        tap.AddComponent<FontCtr>().abs = 16;
        GameObject best = Label("BestScore", startScreen, 0, 3, "");
        Label("Gems", startScreen, 2, 3, "").AddComponent<NumberDiamon>();
        Button("challenges", startScreen, -1, -4).AddComponent<MenuManager>();
        Button("ChangeCircle", startScreen, 1, -4).AddComponent<MenuManager>();
        // Both buttons share one place and the same pair: each VolumeCtr gets volume as Enable and
        // UnVolume as Disable.
        GameObject volume = Button("volume", startScreen, -2, 4);
        GameObject unVolume = Button("UnVolume", startScreen, -2, 4);
        foreach (GameObject v in new[] { volume, unVolume })
        {
            VolumeCtr volumeCtr = v.AddComponent<VolumeCtr>();
            volumeCtr.Enable = volume;
            volumeCtr.Disable = unVolume;
        }
        GameObject hints = Make("Hints", null, startScreen, 0, -1);
        OpacCtr opac = hints.AddComponent<OpacCtr>();
        opac.item1 = new[] { Label("TapHint", hints, 0, 0, "TAP"), Painted(Make("Hand", null, hints, 0, -0.5f), "hand"), Label("JumpHint", hints, 0, -1, "TO JUMP") };
        opac.item2 = new[] { Label("LightHint", hints, 0, 0, "LIGHT THE BULBS"), Label("GemHint", hints, 0, -1, "CATCH THE GEMS") };

        GameObject gameOver = Make("GameOver", null, null, 10, 0);
        // Only GameOver itself gets speed 0.1, and the two buttons keep the default. They are
        // placed from (10, 0), so Replay sits at (9, -1).
        gameOver.AddComponent<GameOverctr>().speed = 0.1f;
        Button("Replay", gameOver, -1, -1).AddComponent<GameOverctr>();
        Button("icoFace", gameOver, 1, -1).AddComponent<GameOverctr>();

        // Prefabs are outside the level, so Find, show and the frame loop skip them until
        // Instantiate makes live copies whose names end in (Clone). Every Spot shares this one
        // array.
        GameObject[] lights = { Engine.Prefab(Painted(Make("Light0", null, null, 0, 0), "light0")), Engine.Prefab(Painted(Make("Light1", null, null, 0, 0), "light1")) };
        // With LineStart at (-1.5, -0.5), its Spot sits at (0.5, -0.5) and its End at (2.5, -0.5).
        GameObject lineStart = Make("LineStart", "stickStart", null, -1.5f, -0.5f);
        lineStart.AddComponent<LineStart>();
        GameObject spot = Make("Spot", null, lineStart, 2, 0);
        spot.AddComponent<ActiveLinght>().linght = lights;
        spot.AddComponent<Collider2D>();
        GameObject end = Make("End", null, lineStart, 4, 0);
        end.AddComponent<EndStick>();
        end.AddComponent<Collider2D>();
        // The level's bulb comes from the same builder as the prefab that RespawnLinght holds
        // below; both are named Bulb and tagged bongden.
        GameObject bulb = Bulb(Make("Bulb", "bongden", null, 0.5f, 1));

        Make("RespawnLinght", "RespawnLinght", null, 0, 0).AddComponent<RespawnLinght>().linght = Engine.Prefab(Bulb(Make("Bulb", "bongden", null, 0, 0)));
        // Components added to a prefab get no Awake, since it is not in the level. Instantiate
        // sends Awake to the copies, which keep the speed set here.
        GameObject effect = Engine.Prefab(Painted(Make("Effect", null, null, 0, 0), "effect"));
        effect.AddComponent<EffectCtr>().speed = 0.02f;
        // Three gem prefabs share one effect; their child sprites are named gem0 to gem2.
        GameObject[] gems = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            gems[i] = Engine.Prefab(Make("Diamon", "Diamon", null, 0, 0));
            gems[i].AddComponent<ParticleSystem>();
            gems[i].AddComponent<PolygonCollider2D>();
            gems[i].AddComponent<DiamonCtr>().effect = effect;
            Make("Gem", null, gems[i], 0, 0).AddComponent<SpriteRenderer>().sprite = new Sprite { name = "gem" + i };
        }
        GameObject[] line = new GameObject[3];
        for (int n = 0; n < 3; n++)
        {
            // Line1 to Line3 each get a Stick tagged stick1 to stick3 and their own Spot, End and
            // GemSpot. Every GemSpot draws from the same three gems. Spot and End get a collider,
            // but GemSpot does not.
            line[n] = Engine.Prefab(Make("Line" + (n + 1), null, null, 0, 0));
            line[n].AddComponent<StickCtr>().speed = 0.03f;
            Make("Stick", "stick" + (n + 1), line[n], 2, 0);
            GameObject lineSpot = Make("Spot", null, line[n], 2, 0);
            lineSpot.AddComponent<ActiveLinght>().linght = lights;
            GameObject lineEnd = Make("End", null, line[n], 4, 0);
            lineEnd.AddComponent<EndStick>();
            GameObject gemSpot = Make("GemSpot", null, line[n], 3, 1);
            gemSpot.AddComponent<RandomDiamon>().diamon = gems;
            foreach (GameObject piece in new[] { lineSpot, lineEnd })
            {
                piece.AddComponent<Collider2D>();
            }
            foreach (GameObject piece in new[] { lineSpot, lineEnd, gemSpot })
            {
                piece.AddComponent<ComponentCtr>();
            }
        }
        LineManager lineManager = Make("LineManager", "LineManager", null, 0, 0).AddComponent<LineManager>();
        lineManager.Line1 = line[0];
        lineManager.Line2 = line[1];
        lineManager.line3 = line[2];
        Make("CheckChallenge", "checkChallenge", null, 0, 0).AddComponent<CheckChallenge>();

        // GameManager is built last, after every object it refers to. Its four materials are
        // score0 to score3, set beside four colors: red, green, blue and yellow.
        GameManager manager = Make("GameManager", "GameManager", null, 0, 0).AddComponent<GameManager>();
        manager.score = score;
        manager.bongden = bulb;
        manager.buttonPlay = play;
        manager.LineStart = lineStart;
        manager.taptojump = tap;
        manager.StartScreen = startScreen;
        manager.bestScore = best;
        manager.gameOver = gameOver;
        manager.material = Materials("score", 4);
        manager.color = new[] { new Color(1, 0, 0, 1), new Color(0, 1, 0, 1), new Color(0, 0, 1, 1), new Color(1, 1, 0, 1) };
    }

    public static void ChoseCircle()
    {
        for (int k = 0; k < 8; k++)
        {
            // A grid of four by two: x is -2.25, -0.75, 0.75 or 2.25, and integer division gives y
            // 1 for Dia0 to Dia3 and -1 for Dia4 to Dia7. Dia5, for example, sits at (-0.75, -1)
            // and needs 10 coins.
            GameObject dia = Make("Dia" + k, null, null, k % 4 * 1.5f - 2.25f, 1 - k / 4 * 2);
            BuyCircleByCoin buy = dia.AddComponent<BuyCircleByCoin>();
            buy.needCoin = k * 2;
            buy.level = k;
            buy.Active = Make("Active", null, dia, 0, 0);
            buy.Deactive = Make("DeActive", null, dia, 0, 0);
        }
        GameObject gems = Make("Gems", null, null, 0, 4);
        gems.AddComponent<Text>();
        // The text is on Gems itself, and the image is on a separate GemIcon at (-1, 4).
        OpacChoseCircle opac = gems.AddComponent<OpacChoseCircle>();
        opac.txt = gems;
        opac.img = Make("GemIcon", null, null, -1, 4);
        opac.img.AddComponent<Image>();
        GameObject back = Back();
        back.AddComponent<AudioSource>();
        // Only this Back gets soundSet, so Example.Click plays its sound in ChoseCircle but not in
        // Shop or Challenges.
        back.AddComponent<soundSet>().setgiat = new AudioClip { name = "button" };
    }

    static GameObject Back()
    {
        // Example.Click matches the name Back to call EventBt.ButtonBack.
        GameObject back = Make("Back", null, null, 0, -4);
        back.AddComponent<EventBt>();
        return back;
    }

    public static void Shop()
    {
        Back();
    }

    public static void Challenges()
    {
        Back();
        Make("Test", null, null, 0, 0).AddComponent<Test>();
    }
}
