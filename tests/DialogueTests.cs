/*
 * Builds dialogue scenes on the stub engine and checks, through assertions only, the line number,
 * voice clip, shown text, portraits and each hero's owner value as the scenes run. Dialogue
 * assembles the box, six cast members, the heroes unless told not to, a tagged main camera whose
 * AudioSource becomes the voice, and a HUD; each fact calls it first, then drives frames and
 * presses. AdvanceTo presses Jump only while the script reports ready and otherwise runs a frame.
 * Facts chain several scenes with Engine.Reset between them, which empties objects and input but
 * leaves GameVariables as it was, so fields the next scene reads are set by hand.
 */
using UnityEngine;
using Xunit;

public class DialogueTests : SceneTest
{
    /// <summary>
    /// Set only by Dialogue with heroes left true; facts that pass false leave them null.
    /// </summary>
    LloydController lloyd;
    LuraController lura;
    HUDScript hud;

    /// <summary>The dialogue box with its text and voice, the cast, the heroes, the camera and the HUD.</summary>
    DialogueScript Dialogue(int stage, bool heroes = true)
    {
        GameObject box = new GameObject("DialogueBox");
        box.AddComponent<AudioSource>();
        DialogueScript dia = box.AddComponent<DialogueScript>();
        box.AddComponent<DialogueTxt>();
        dia.StageNumber = stage;
        dia.textureToDisplay = new Texture2D(64, 16);
        dia.mugs = new Texture2D(192, 64);
        GameObject[] cast = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            cast[i] = Thing("NPC", -10);
            cast[i].name = "Character" + (i + 1);
            cast[i].AddComponent<SpriteRenderer>();
            cast[i].AddComponent<Animator>();
            cast[i].AddComponent<Rigidbody2D>();
        }
        dia.CharacterOne = cast[0];
        dia.CharacterTwo = cast[1];
        dia.CharacterThree = cast[2];
        dia.CharacterFour = cast[3];
        dia.CharacterFive = cast[4];
        dia.CharacterSix = cast[5];
        if (heroes) (lloyd, lura) = Heroes(0);
        CameraController cam = Make<CameraController>("Main Camera");
        // Camera.main finds only an active object tagged MainCamera that carries an enabled
        // Camera, which the next line adds.
        cam.tag = "MainCamera";
        cam.gameObject.AddComponent<Camera>();
        // The voice is the camera's AudioSource, not the one added to the box, so every voice
        // assertion reads its clip from here.
        dia.currentVoice = cam.gameObject.AddComponent<AudioSource>();
        hud = Make<HUDScript>("HUD");
        hud.textureToDisplay = new Texture2D(90, 90);
        return dia;
    }

    /// <summary>Presses Jump whenever the dialogue is ready, until the line is reached.</summary>
    static void AdvanceTo(int line)
    {
        // The 3000 bound lets a dialogue that never reaches the line fail the assertion below
        // instead of looping forever.
        for (int i = 0; i < 3000 && GameVariables.line < line; i++)
        {
            // A Jump while ready is false does not advance, as the first fact shows, so frames run
            // until the script is ready.
            if (GameObject.Find("DialogueBox").GetComponent<DialogueScript>().ready) Press("Jump");
            else Engine.RunFrame();
        }
        Assert.Equal(line, GameVariables.line);
    }

    [Fact]
    public void DialogueAdvancesSpeaksShowsTextAndPortraitAndHandsBackControl()
    {
        DialogueScript dia = Dialogue(-1);
        dia.CharacterOne = Hero<OctaviusController>("Octavius", "Player").gameObject;
        // Both owners start at 2; the end of this fact expects 0 and 1 once the dialogue is over.
        lloyd.owner = lura.owner = 2;
        hud.HUDEnabled = false;
        Engine.RunFrame();
        Assert.Equal("ENVO/octavius_s101", dia.currentVoice.clip.name);
        Assert.Equal(1, GameVariables.line);
        Assert.Equal("What's our current situation?", dia.lineText);
        // GUI.labels and GUI.textures hold only what OnGUI drew in the latest RunFrame, because
        // each frame clears them before running scripts.
        Engine.RunFrame();
        Assert.Contains(dia.lineText, GUI.labels);
        Assert.Contains(dia.mugs, GUI.textures);
        Assert.Contains(dia.textureToDisplay, GUI.textures);

        Press("Jump");
        Assert.Equal(2, GameVariables.line);
        Assert.Equal("ENVO/anosova_s101", dia.currentVoice.clip.name);
        Assert.True(dia.currentVoice.isPlaying);
        dia.GetComponent<DialogueTxt>().languageDebug = 1;
        Engine.RunFrame();
        Assert.Equal("敵は人質達がいるだ。そして、スパイは\r\n「放送タワーに敵達人いる」話してる。", dia.lineText);
        dia.ready = false;
        Press("Jump");
        Assert.Equal(2, GameVariables.line);
        dia.ready = true;

        AdvanceTo(9);
        Engine.RunFrame();
        Assert.False(dia.enabled);
        Assert.Equal(0, lloyd.owner);
        Assert.Equal(1, lura.owner);
        Assert.True(hud.HUDEnabled);
        Assert.DoesNotContain(dia.mugs, GUI.textures);
    }

    [Fact]
    public void StoryCutscenesPlayTheirBeatsAndFadeOn()
    {
        GameVariables.scene = 1;
        DialogueScript dia = Dialogue(0);
        dia.enabled = dia.ready = true;
        Engine.RunFrame();
        Assert.Equal(1.5f, GameVariables.scene);
        Assert.Equal(22, dia.EndLine);
        Assert.Equal(2, lloyd.owner);
        Assert.False(hud.HUDEnabled);
        Assert.Equal("ENVO/lloyd_s101", dia.currentVoice.clip.name);
        AdvanceTo(22);
        Engine.RunFrames(200);
        Assert.Equal(0, lloyd.owner);
        lloyd.transform.position = new Vector3(2.1f, 0.5f, 0);
        Engine.RunFrame();
        Assert.Equal(26, GameVariables.line);
        Assert.Equal(2, lura.owner);
        AdvanceTo(48);
        Assert.Equal("ByzantiumCastle", FinishFade());

        Engine.Reset("ForbiddenTemple");
        // Engine.Reset leaves GameVariables alone, so the scene value from the first part is
        // cleared by hand.
        GameVariables.scene = 0;
        dia = Dialogue(3);
        Engine.RunFrame();
        Assert.Equal(3, GameVariables.stageNum);
        Touch(lura, Thing("Ground"));
        lloyd.transform.position = new Vector3(15.5f, 0, 0);
        Engine.RunFrame();
        Assert.Equal(6f, GameVariables.scene);
        Assert.Equal(26, dia.EndLine);
        Assert.Equal(new[] { 2f, 2f }, new[] { lloyd.owner, lura.owner });
        Assert.Equal("Wow.", dia.lineText);
        AdvanceTo(25);
        Assert.True(GameVariables.ForestTempleCleared);
        Assert.Equal("LevelClearScreen", FinishFade());

        Engine.Reset("NordaTutorial");
        dia = Dialogue(-1);
        OctaviusController octavius = Hero<OctaviusController>("Octavius", "Player");
        dia.CharacterOne = octavius.gameObject;
        Engine.RunFrame();
        AdvanceTo(9);
        Engine.RunFrame();
        Assert.False(dia.ready);
        octavius.transform.position = new Vector3(25, -5, 0);
        Engine.RunFrame();
        Assert.Equal(10, GameVariables.line);
        Assert.Equal("ENVO/octavius_s105", dia.currentVoice.clip.name);
        Press("Jump");
        Assert.Equal("MovieScreen", FinishFade());
    }

    [Fact]
    public void GymIsGradedAtTheFinishLineAndGabrielIsChased()
    {
        DialogueScript dia = Dialogue(16, false);
        GymnastLuraController gym = Hero<GymnastLuraController>("GymnastLura", "Lura");
        gym.FinishLineX = 5;
        Engine.RunFrame();
        gym.transform.position = new Vector3(6, 0, 0);
        Engine.RunFrame();
        Assert.Equal(12, GameVariables.line);
        Assert.True(dia.enabled);
        Assert.Equal(2, gym.owner);
        Engine.RunFrame();
        Assert.Equal("And Norda State takes home the gold!", dia.lineText);

        Engine.Reset("Gymnasium1");
        Dialogue(13, false);
        Hero<GymnastLuraController>("GymnastLura", "Lura");
        Engine.RunFrame();
        Assert.Equal(13, GameVariables.stageNum);

        Engine.Reset("Gymnasium3");
        // Set by hand because earlier parts left a line number there that Engine.Reset keeps.
        GameVariables.line = 0;
        dia = Dialogue(16, false);
        gym = Hero<GymnastLuraController>("GymnastLura", "Lura");
        gym.FinishLineX = 5;
        // With score 100 the gold line names her highness instead of Norda State as in the first
        // part.
        gym.score = 100;
        Engine.RunFrame();
        gym.transform.position = new Vector3(6, 0, 0);
        Engine.RunFrames(2);
        Assert.Equal("And her highness takes home the gold!", dia.lineText);
        AdvanceTo(11);
        Assert.Equal("MapScreen", FinishFade());

        Engine.Reset("Stealth1");
        dia = Dialogue(17);
        dia.EndLine = 12;
        OctaviusController octavius = Hero<OctaviusController>("Octavius", "Player");
        dia.CharacterOne = octavius.gameObject;
        lloyd.transform.position = lura.transform.position = new Vector3(-20, 0, 0);
        Engine.RunFrame();
        Assert.Equal(21.1f, GameVariables.scene);
        octavius.transform.position = new Vector3(11, 0, 0);
        Engine.RunFrame();
        Assert.Equal(2, octavius.owner);
        Assert.False(hud.HUDEnabled);
        Engine.RunFrames(120);
        Assert.Equal(1, GameVariables.line);
        Assert.Equal("ENVO/gabriel_s101", dia.currentVoice.clip.name);
        Assert.Equal("Well, if it isn't the Prince. Good day your majesty.", dia.lineText);
        AdvanceTo(11);
        Assert.Equal("MapScreen", FinishFade());
    }

    [Fact]
    public void NpcPatrolsArmsTalksAtItsLineAndDisarms()
    {
        GameVariables.LoadEnabled = true;
        DialogueScript dia = Dialogue(0);
        NPCRoutines npc = Hero<NPCRoutines>("Abigail", "NPC");
        npc.ID = 3;
        npc.actionType = 1;
        npc.DialogueBox = dia.gameObject;
        npc.trigger = npc.GetComponent<Collider2D>();
        npc.transform.position = new Vector3(2, 0, 0);
        npc.LeftTurnPoint = 1.5f;
        npc.RightTurnPoint = 2.5f;
        // Patrolling from x 2 between turn points 1.5 and 2.5, after 32 frames the NPC sits at the
        // left turn point, at most 0.05 below it, and waits; 32 more frames turn it right (flipX
        // false) and move it past 1.5.
        Engine.RunFrames(32);
        Assert.InRange(npc.transform.position.x, 1.45f, 1.5f);
        Assert.True(npc.waiting);
        Engine.RunFrames(32);
        Assert.False(npc.GetComponent<SpriteRenderer>().flipX);
        Assert.True(npc.transform.position.x > 1.5f);

        npc.SendMessage("OnTriggerEnter2D", lloyd.GetComponent<Collider2D>());
        Assert.True(npc.readyForScene);
        Assert.Equal(2f, GameVariables.scene);
        Assert.Equal(20, dia.EndLine);
        float x = npc.transform.position.x;
        Engine.RunFrames(5);
        Assert.Equal(x, npc.transform.position.x);
        // Leaving clears readiness while actionType stays 1, and an Attack press then opens no
        // dialogue.
        npc.SendMessage("OnTriggerExit2D", lloyd.GetComponent<Collider2D>());
        Assert.False(npc.readyForScene);
        Assert.Equal(1, npc.actionType);
        Press("Attack");
        Assert.False(dia.enabled);

        npc.SendMessage("OnTriggerEnter2D", lloyd.GetComponent<Collider2D>());
        npc.SendMessage("OnTriggerEnter2D", lura.GetComponent<Collider2D>());
        npc.SendMessage("OnTriggerExit2D", lloyd.GetComponent<Collider2D>());
        Assert.True(npc.readyForScene);
        Press("Attack");
        Assert.Equal(18, GameVariables.line);
        Assert.True(dia.enabled);
        Assert.False(npc.trigger.enabled);
        Assert.Equal("When you're ready to go, stand on that platform.", dia.lineText);
        Press("Jump");
        Press("Jump");
        Assert.False(dia.enabled);
        Assert.Equal(0, GameVariables.line);
        Assert.True(npc.trigger.enabled);
        Assert.Equal(0, lloyd.owner);

        npc.SendMessage("OnTriggerExit2D", lura.GetComponent<Collider2D>());
        GameVariables.stageNum = 15;
        npc.ID = 7;
        npc.SendMessage("OnTriggerEnter2D", lura.GetComponent<Collider2D>());
        npc.SendMessage("OnTriggerExit2D", lura.GetComponent<Collider2D>());
        npc.SendMessage("OnTriggerEnter2D", lura.GetComponent<Collider2D>());
        Press("Attack");
        Assert.Equal(10.5f, GameVariables.scene);
        Assert.Equal(10, GameVariables.line);
        Assert.True(dia.enabled);
    }
}
