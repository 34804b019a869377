/*
 * Drives the playable characters and the camera through input and collisions in a SceneTest scene.
 * Input.SetAxis and Input.SetButton hold a control across the frames that follow, while Press,
 * Charge and Tilt issue a single input. The tests then check action numbers, animator states, hp,
 * mp, score and GameVariables flags. Pair links Lloyd and Lura to each other, and Leave ends
 * ground contact so that air-only moves can be tried.
 */
using UnityEngine;
using Xunit;

public class HeroTests : SceneTest
{
    /// <summary>Lloyd in control, Lura following him, each knowing the other.</summary>
    static (LloydController, LuraController) Pair()
    {
        (LloydController lloyd, LuraController lura) = Heroes(0);
        // Each hero is given the other's GameObject. The hazard and partner tests rely on this for
        // collider ignoring, following and the handover of control.
        lloyd.Lura = lura.gameObject;
        lura.Lloyd = lloyd.gameObject;
        return (lloyd, lura);
    }

    static void Leave(Component hero, GameObject ground)
    {
        // After the Exit from ground, seven frames pass before the caller's next input.
        Touch(hero, ground, "Exit");
        Engine.RunFrames(7);
    }

    [Fact]
    public void LloydRunsJumpsSlashesAndUsesHisUnlockedSkills()
    {
        // The three flags are set before Lloyd spawns so the skills tried later are available.
        GameVariables.AmusementParkCleared = GameVariables.NeptuneDefeated = GameVariables.MusytariDefeated = true;
        LloydController lloyd = Hero<LloydController>("Lloyd");
        GameObject ground = Thing("Ground");
        Engine.RunFrame();
        Touch(lloyd, ground);
        // Holding right for 30 frames runs Lloyd to 0.5, one sixtieth per frame. The axis is
        // released before the check so later frames do not move him.
        Input.SetAxis("Horizontal", 1);
        Engine.RunFrames(30);
        Input.SetAxis("Horizontal", 0);
        Assert.Equal(0.5f, lloyd.transform.position.x, 3);
        Assert.Equal("LloydRun", State(lloyd, "LloydRun"));
        Press("Jump");
        Assert.Equal(3, lloyd.GetComponent<Rigidbody2D>().velocity.y);

        // Off the ground and touching a wall two units over, Jump becomes a wall jump with action
        // 1. AnimationEnd returns Lloyd to action 0.
        Leave(lloyd, ground);
        Touch(lloyd, Thing("Wall", 2));
        Press("Jump");
        Assert.Equal(1, lloyd.action);
        Assert.Equal("LloydWallJump", State(lloyd, "LloydWallJump"));
        lloyd.AlertObserver("AnimationEnd");
        Assert.Equal(0, lloyd.action);

        Touch(lloyd, ground);
        Press("Attack");
        Assert.Equal("LloydGroundSlash1", State(lloyd, "LloydGroundSlash1"));
        // After EnableNextAnimation, a second Attack chains into LloydGroundSlash2, and
        // AnimationEnd then returns Lloyd to idle.
        lloyd.SendMessage("AlertObserver", "EnableNextAnimation");
        Press("Attack");
        Assert.Equal("LloydGroundSlash2", State(lloyd, "LloydGroundSlash2"));
        lloyd.SendMessage("AlertObserver", "AnimationEnd");
        Assert.Equal("LloydIdle", State(lloyd, "LloydIdle"));

        // A charge of 30 on the ground fires a BladeBeam, stops the aura and leaves mp at 1.
        Charge(lloyd, 30);
        Assert.NotNull(GameObject.Find("BladeBeam(Clone)"));
        Assert.False(lloyd.auraFX.isPlaying);
        Assert.Equal(1, lloyd.mp);
        lloyd.AlertObserver("AnimationEnd");

        // In the air with mp 1, the same charge gives the water kick as action 8. Two AnimationEnd
        // calls are needed to get back to action 0.
        Leave(lloyd, ground);
        lloyd.mp = 1;
        Charge(lloyd, 30);
        Assert.Equal(8, lloyd.action);
        Assert.Equal("LloydWaterKick", State(lloyd, "LloydWaterKick"));
        lloyd.AlertObserver("AnimationEnd");
        lloyd.AlertObserver("AnimationEnd");
        Assert.Equal(0, lloyd.action);

        // On the ground with mp 2, Guard while holding left gives action 5. Attack during it gives
        // action 6, still facing left.
        Touch(lloyd, ground);
        lloyd.mp = 2;
        Input.SetAxis("Horizontal", -1);
        Press("Guard");
        Assert.Equal(5, lloyd.action);
        Press("Attack");
        Input.SetAxis("Horizontal", 0);
        Assert.Equal(6, lloyd.action);
        Assert.True(lloyd.GetComponent<SpriteRenderer>().flipX);
    }

    [Fact]
    public void LuraRunsJumpsAndFiresEachShotByChargeAndUnlocks()
    {
        LuraController lura = Hero<LuraController>("Lura");
        GameObject ground = Thing("Ground");
        Engine.RunFrame();
        // mp 20 covers every shot below, and the weak blast costs exactly one.
        lura.mp = 20;
        Touch(lura, ground);
        // Sixty frames holding left move Lura to -1, and she faces left.
        Input.SetAxis("Horizontal", -1);
        Engine.RunFrames(60);
        Input.SetAxis("Horizontal", 0);
        Assert.Equal(-1f, lura.transform.position.x, 3);
        Assert.True(lura.GetComponent<SpriteRenderer>().flipX);
        Press("Jump");
        Assert.Equal(3, lura.GetComponent<Rigidbody2D>().velocity.y);

        Press("Attack");
        Assert.NotNull(GameObject.Find("WeakBlast(Clone)"));
        Assert.Equal(19, lura.mp);
        // The charge length chooses the blast: 20 gives MediumBlast, and 30 gives StrongBlast with
        // action 1.
        Charge(lura, 20);
        Assert.NotNull(GameObject.Find("MediumBlast(Clone)"));
        Charge(lura, 30);
        Assert.NotNull(GameObject.Find("StrongBlast(Clone)"));
        Assert.Equal(1, lura.action);

        // With MusytariDefeated a 30 charge becomes PierceShot. With only NeptuneDefeated and down
        // held, it becomes MachineScript.
        GameVariables.MusytariDefeated = true;
        Charge(lura, 30);
        Assert.NotNull(GameObject.Find("PierceShot(Clone)"));
        GameVariables.MusytariDefeated = false;
        GameVariables.NeptuneDefeated = true;
        Input.SetAxis("Vertical", -1);
        Charge(lura, 30);
        Input.SetAxis("Vertical", 0);
        Assert.NotNull(GameObject.Find("MachineScript(Clone)"));
        lura.AlertObserver("AnimationEnd");

        // Guard on the ground casts LuraSpell as action 2. Tilting right during it changes to
        // action 3 at runSpeed 2.
        Press("Guard");
        Assert.Equal(2, lura.action);
        Assert.Equal("LuraSpell", State(lura, "LuraSpell"));
        Tilt("Horizontal", 1);
        Assert.Equal(3, lura.action);
        Assert.Equal(2, lura.runSpeed);
        lura.AlertObserver("AnimationEnd");

        // With both flags set and Lura in the air, Guard gives action 3 directly. Holding Attack
        // across an AnimationEnd and 30 frames before Guard gives action 4 at runSpeed 3.
        GameVariables.AmusementParkCleared = GameVariables.IceCapCleared = true;
        Leave(lura, ground);
        Press("Guard");
        Assert.Equal(3, lura.action);
        lura.AlertObserver("AnimationEnd");
        Input.SetButton("Attack", true);
        Engine.RunFrame();
        lura.AlertObserver("AnimationEnd");
        Engine.RunFrames(30);
        Press("Guard");
        Input.SetButton("Attack", false);
        Assert.Equal(4, lura.action);
        Assert.Equal(3, lura.runSpeed);

        // As owner 2 with action 1 and mp 2, the first AnimationEnd moves action to 1.5. The
        // second spends mp down to 0, and the third returns Lura to idle.
        lura.owner = 2;
        lura.action = 1;
        lura.mp = 2;
        lura.AlertObserver("AnimationEnd");
        Assert.Equal(1.5f, lura.action);
        lura.AlertObserver("AnimationEnd");
        Assert.Equal(0, lura.mp);
        lura.AlertObserver("AnimationEnd");
        Assert.Equal(0, lura.action);
        Assert.Equal("LuraIdle", State(lura, "LuraIdle"));
    }

    [Fact]
    public void HazardHurtsAndAtZeroControlPassesThenTheGameIsOver()
    {
        (LloydController lloyd, LuraController lura) = Pair();
        GameObject hazard = Thing("Hazard");
        Engine.RunFrame();
        // After one frame the two heroes' colliders ignore each other.
        Assert.True(Physics2D.GetIgnoreCollision(lura.GetComponent<Collider2D>(), lloyd.GetComponent<Collider2D>()));
        // Two Stay contacts in a row cost Lloyd only one hp, down to 3, and he plays LloydHurt.
        Touch(lloyd, hazard, "Stay");
        Touch(lloyd, hazard, "Stay");
        Assert.Equal(3, lloyd.hp);
        Assert.Equal("LloydHurt", State(lloyd, "LloydHurt"));
        lloyd.AlertObserver("AnimationEnd");
        Assert.Equal(0, lloyd.action);

        // At 1 hp a hazard takes Lloyd through hurt, LloydKnockedDown and LloydDown. One frame
        // later his owner is 1 and Lura's is 0.
        lloyd.hp = 1;
        Touch(lloyd, hazard, "Stay");
        lloyd.AlertObserver("AnimationEnd");
        Assert.Equal("LloydKnockedDown", State(lloyd, "LloydKnockedDown"));
        lloyd.AlertObserver("AnimationEnd");
        Assert.Equal("LloydDown", State(lloyd, "LloydDown"));
        Engine.RunFrame();
        Assert.Equal(1, lloyd.owner);
        Assert.Equal(0, lura.owner);

        // Lura at 1 hp touching the hazard plays voiceTwo. One frame after her AnimationEnd, the
        // fade goes to GameOverScreen.
        lura.hp = 1;
        Touch(lura, hazard, "Stay");
        Assert.True(lura.voiceTwo.isPlaying);
        lura.AlertObserver("AnimationEnd");
        Engine.RunFrame();
        Assert.Equal("GameOverScreen", FinishFade());
    }

    [Fact]
    public void PartnerFollowsSwapsWarpsAndPauses()
    {
        (LloydController lloyd, LuraController lura) = Pair();
        // Lura, half a unit behind Lloyd and on the ground, runs toward him over 10 frames.
        lura.transform.position = new Vector3(-0.5f, 0, 0);
        Engine.RunFrame();
        Touch(lura, Thing("Ground"));
        Engine.RunFrames(10);
        Assert.True(lura.transform.position.x > -0.5f);
        Assert.Equal("LuraRun", State(lura, "LuraRun"));
        // Lloyd raised to y 1 just ahead makes Lura jump at vertical speed 3. Lloyd three units
        // ahead makes her action 3.
        lloyd.transform.position = new Vector3(-0.4f, 1, 0);
        Engine.RunFrame();
        Assert.Equal(3, lura.GetComponent<Rigidbody2D>().velocity.y);
        lloyd.transform.position = new Vector3(3, 1, 0);
        Engine.RunFrame();
        Assert.Equal(3, lura.action);
        lura.AlertObserver("AnimationEnd");

        // Switch swaps the owner values, so Lura becomes 0 and Lloyd 1.
        Press("Switch");
        Assert.Equal(0, lura.owner);
        Assert.Equal(1, lloyd.owner);
        lloyd.transform.position = new Vector3(5, 0, 0);
        // Bumper1 brings Lloyd to Lura's x, and his hp is unchanged at 3.
        Press("Bumper1");
        Assert.Equal(lura.transform.position.x, lloyd.transform.position.x);
        Assert.Equal(3, lloyd.hp);

        // Pause sets Lura's owner to -1 and Lloyd's to -2, disables her animator and freezes his
        // position. A second Pause restores 0 and 1 and leaves his collider enabled.
        Press("Pause");
        Assert.Equal(-1, lura.owner);
        Assert.Equal(-2, lloyd.owner);
        Assert.False(lura.GetComponent<Animator>().enabled);
        Assert.Equal(RigidbodyConstraints2D.FreezePosition, lloyd.GetComponent<Rigidbody2D>().constraints);
        Press("Pause");
        Assert.Equal(0, lura.owner);
        Assert.Equal(1, lloyd.owner);
        Assert.True(lloyd.GetComponent<Collider2D>().enabled);
    }

    [Fact]
    public void GymnastScoresTricksRunsTheClockAndGetsTheBonusOnce()
    {
        GymnastLuraController gym = Hero<GymnastLuraController>("GymnastLura", "Lura");
        // Crossing x 5 ends the run later in this test.
        gym.FinishLineX = 5;
        GameObject ground = Thing("Ground");
        Engine.RunFrame();
        Touch(gym, ground);
        Input.SetAxis("Horizontal", 1);
        // Guard while holding right scores 1, and Jump adds 2 as action 2. Landing mid-trick drops
        // the score by 5, from 3 to -2, and shows GymLuraDown.
        Press("Guard");
        Assert.Equal(1, gym.score);
        Input.SetAxis("Horizontal", 0);
        Press("Jump");
        Assert.Equal(2, gym.action);
        Assert.Equal(3, gym.score);
        Touch(gym, ground);
        Assert.Equal(-2, gym.score);
        Assert.Equal("GymLuraDown", State(gym, "GymLuraDown"));
        gym.SendMessage("AnimationEnd");

        // In the air, Guard and its AnimationEnd bring the score to 8, and Attack adds 2, to 10.
        Leave(gym, ground);
        Press("Guard");
        gym.SendMessage("AnimationEnd");
        Assert.Equal(8, gym.score);
        Press("Attack");
        Assert.Equal(10, gym.score);
        gym.SendMessage("AnimationEnd");

        // After 3600 frames minuteTime is 1. Moving past the finish line then sets owner 2 and a
        // score of 40, 30 more than before.
        Engine.RunFrames(60 * 60);
        Assert.Equal(1, gym.minuteTime);
        gym.transform.position = new Vector3(6, 0, 0);
        Engine.RunFrames(2);
        Assert.Equal(2, gym.owner);
        Assert.Equal(40, gym.score);

        // With scene set to 20.1 and owner reset to 0, a hazard contact also ends the run with
        // owner 2, and sets line to 8.
        GameVariables.scene = 20.1f;
        gym.owner = 0;
        gym.transform.position = Vector3.zero;
        Touch(gym, Thing("Hazard"));
        Assert.Equal(2, gym.owner);
        Assert.Equal(8, GameVariables.line);
    }

    [Fact]
    public void OctaviusSlashesFiresBeamsDashesAndDiesToTheStageScene()
    {
        Hero<LloydController>("Lloyd");
        Hero<LuraController>("Lura");
        OctaviusController octavius = Hero<OctaviusController>("Octavius", "Player");
        GameObject ground = Thing("Ground");
        Engine.RunFrame();
        Touch(octavius, ground);
        // With mp 1 the first ground slash fires a BladeBeam. After that beam is destroyed by
        // hand, a second slash fires none.
        octavius.mp = 1;
        Press("Attack");
        Assert.Equal("OctaviusGroundSlash", State(octavius, "OctaviusGroundSlash"));
        Assert.NotNull(GameObject.Find("BladeBeam(Clone)"));
        octavius.SendMessage("AnimationEnd");
        Object.Destroy(GameObject.Find("BladeBeam(Clone)"));
        Press("Attack");
        Assert.Null(GameObject.Find("BladeBeam(Clone)"));
        octavius.SendMessage("AnimationEnd");

        // Guard starts a dash as action 2 that covers exactly 1 unit in 20 frames.
        Press("Guard");
        Assert.Equal(2, octavius.action);
        float x = octavius.transform.position.x;
        Engine.RunFrames(20);
        Assert.Equal(x + 1, octavius.transform.position.x, 3);
        octavius.SendMessage("AnimationEnd");

        // With stageNum -1 and 1 hp, a hazard takes hp to 0 and leads to OctaviusDie. A frame
        // later everything is frozen, and the fade ends on NordaTutorial.
        GameVariables.stageNum = -1;
        octavius.hp = 1;
        Touch(octavius, Thing("Hazard"));
        Assert.Equal(0, octavius.hp);
        octavius.SendMessage("AnimationEnd");
        Assert.Equal("OctaviusDie", State(octavius, "OctaviusDie"));
        Engine.RunFrame();
        Assert.Equal(RigidbodyConstraints2D.FreezeAll, octavius.GetComponent<Rigidbody2D>().constraints);
        octavius.SendMessage("AnimationEnd");
        Assert.Equal("NordaTutorial", FinishFade());
    }

    [Fact]
    public void JetSkiSteersLosesHpOnWallsExplodesAndEscapes()
    {
        JetSkiScript ski = Hero<JetSkiScript>("JetSki");
        // stageNumb 2 is copied into GameVariables.stageNum during the first frame.
        ski.stageNumb = 2;
        ski.transform.position = new Vector3(0, -0.5f, 0);
        Engine.RunFrame();
        Assert.Equal(2, GameVariables.stageNum);
        Assert.Equal("JetSkiGo", State(ski, "JetSkiGo"));
        // Holding up for 60 frames raises the ski from -0.5 to between -0.35 and -0.32.
        Input.SetAxis("Vertical", 1);
        Engine.RunFrames(60);
        Input.SetAxis("Vertical", 0);
        Assert.InRange(ski.transform.position.y, -0.35f, -0.32f);
        // Holding right for two frames must move the ski more than 2/60, that is faster than one
        // sixtieth per frame.
        Input.SetAxis("Horizontal", 1);
        float x = ski.transform.position.x;
        Engine.RunFrames(2);
        Input.SetAxis("Horizontal", 0);
        Assert.True(ski.transform.position.x - x > 2f / 60f);

        // The first wall contact leaves the ski at 1 hp and plays the collide sound. With 31
        // frames between contacts, the third contact explodes it and the fade goes to
        // GameOverScreen.
        GameObject wall = Thing("Wall", 10);
        Touch(ski, wall);
        Assert.Equal(1, ski.hp);
        Assert.True(ski.collide.isPlaying);
        Engine.RunFrames(31);
        Touch(ski, wall);
        Engine.RunFrames(31);
        Touch(ski, wall);
        Assert.Equal("JetSkiExplode", State(ski, "JetSkiExplode"));
        ski.SendMessage("AnimationEnd");
        Assert.Equal("GameOverScreen", FinishFade());

        // A new ski placed at 28.46 sets ResearchIslandEscaped within two frames and fades to
        // LevelClearScreen.
        ski = Hero<JetSkiScript>("JetSki");
        ski.transform.position = new Vector3(28.46f, -0.5f, 0);
        Engine.RunFrames(2);
        Assert.True(GameVariables.ResearchIslandEscaped);
        Assert.Equal("LevelClearScreen", FinishFade());
    }

    [Fact]
    public void HeroesBoardTheJetSkiAndItDrivesOff()
    {
        LloydController lloyd = Hero<LloydController>("Lloyd");
        LuraController lura = Hero<LuraController>("Lura");
        JetSkiCutscene ski = Hero<JetSkiCutscene>("JetSki");
        Engine.RunFrame();
        Assert.Equal(2, GameVariables.stageNum);
        // Touching Lura removes both heroes by the next frame. Eighty frames later the ski is left
        // of -5.101, and the fade goes to ResearchIslandEscape.
        Touch(ski, lura.gameObject);
        Engine.RunFrame();
        Assert.False(lloyd);
        Assert.False(lura);
        Assert.True(ski.enabled);
        Engine.RunFrames(80);
        Assert.True(ski.transform.position.x < -5.101f);
        Assert.Equal("ResearchIslandEscape", FinishFade());
    }

    [Fact]
    public void CameraFollowsTheHeroInControlAndMovesTheParallax()
    {
        (LloydController lloyd, LuraController lura) = Heroes(0);
        CameraController cam = Make<CameraController>("Main Camera");
        cam.Lloyd = lloyd.gameObject;
        cam.Lura = lura.gameObject;
        cam.ParallaxOne = new GameObject("P1");
        cam.ParallaxThree = new GameObject("P3");
        // With Lloyd at 4, 600 frames settle the camera at 4.6, a lead of 0.6. The parallax layers
        // sit at 0.2 and 0.6 of the camera's x, minus 3.
        lloyd.transform.position = new Vector3(4, 0, 0);
        Engine.RunFrames(600);
        Assert.Equal(4.6f, cam.transform.position.x, 2);
        Assert.Equal(cam.transform.position.x * 0.2f - 3, cam.ParallaxOne.transform.position.x, 3);
        Assert.Equal(cam.transform.position.x * 0.6f - 3, cam.ParallaxThree.transform.position.x, 3);
        // One frame holding left sets offset.x to -0.05.
        Input.SetAxis("Horizontal", -1);
        Engine.RunFrame();
        Input.SetAxis("Horizontal", 0);
        Assert.Equal(-0.05f, cam.offset.x);

        // In type 1 the camera follows the gymnast through cam.Lura, and her facing sets the
        // offset: -0.05 when flipped and 0.05 otherwise. After 600 frames facing right the camera
        // rests at 0.6.
        cam.type = 1;
        GymnastLuraController gym = Hero<GymnastLuraController>("GymnastLura", "Lura");
        cam.Lloyd = null;
        cam.Lura = gym.gameObject;
        gym.owner = 2;
        Engine.RunFrame();
        gym.GetComponent<SpriteRenderer>().flipX = true;
        Engine.RunFrame();
        Assert.Equal(-0.05f, cam.offset.x);
        gym.GetComponent<SpriteRenderer>().flipX = false;
        Engine.RunFrames(600);
        Assert.Equal(0.05f, cam.offset.x);
        Assert.Equal(0.6f, cam.transform.position.x, 2);
    }
}
