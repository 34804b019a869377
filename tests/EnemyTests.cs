/*
 * Exercises each enemy AI in a scene built with the SceneTest helpers. Hero spawns characters,
 * Thing spawns props and attack objects, Engine.RunFrames advances time, and Touch delivers a
 * collision, optionally in a phase such as Stay. Each test walks one enemy through approaching,
 * attacking, being hit and being defeated. The tests finish animations themselves, by calling
 * AlertObserver, AnimationEnd or SendMessage, instead of running frames until a clip ends. Boss
 * defeats are checked through static GameVariables flags and through the scene name that
 * FinishFade returns.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class EnemyTests : SceneTest
{
    [Fact]
    public void GorillaChasesPunchesTakesHitsAndDies()
    {
        LloydController lloyd = Hero<LloydController>("Lloyd");
        EnemyAI gorilla = Hero<EnemyAI>("Gorilla", "Enemy");
        // With owner 2 the gorilla chases Lloyd. The patrol case further down uses owner 1 and
        // switch points instead.
        gorilla.owner = 2;
        gorilla.transform.position = new Vector3(0.4f, 0, 0);
        Engine.RunFrames(6);
        // Starting at x 0.4, six frames must bring the gorilla to 0.3, which is 0.1 to the left.
        // Moving left shows as flipX being true.
        Assert.Equal(0.3f, gorilla.transform.position.x, 3);
        Assert.True(gorilla.GetComponent<SpriteRenderer>().flipX);
        Assert.Equal("GorillaWalk", State(gorilla, "GorillaWalk"));

        // A Stay contact with Lloyd while he has not been given an attack action becomes a punch.
        // Lloyd drops to 3 hp and his action becomes -1, and both animations are then ended by
        // hand.
        Touch(gorilla, lloyd.gameObject, "Stay");
        Assert.Equal("GorillaPunch", State(gorilla, "GorillaPunch"));
        Assert.Equal(3, lloyd.hp);
        Assert.Equal(-1, lloyd.action);
        gorilla.AlertObserver("AnimationEnd");
        lloyd.AlertObserver("AnimationEnd");

        // With Lloyd's action set to 2, the same Stay contact now costs the gorilla hp instead of
        // hurting Lloyd.
        lloyd.action = 2;
        Touch(gorilla, lloyd.gameObject, "Stay");
        Assert.Equal(3, gorilla.hp);
        Assert.Equal("GorillaHurt", State(gorilla, "GorillaHurt"));
        gorilla.AlertObserver("AnimationEnd");
        LuraController lura = Hero<LuraController>("Lura");
        lura.action = 2;
        // Two Stay contacts from Lura before the hurt animation ends lower hp by only one, from 3
        // to 2, so repeated contact within one hurt does not stack.
        Touch(gorilla, lura.gameObject, "Stay");
        Touch(gorilla, lura.gameObject, "Stay");
        Assert.Equal(2, gorilla.hp);
        gorilla.AlertObserver("AnimationEnd");
        // An AttackLv3 contact finishes the gorilla from 2 hp, and once its hurt ends it plays
        // GorillaDie. After that clip's AnimationEnd and one frame the object is destroyed, which
        // Unity's overloaded bool conversion reports as false.
        Touch(gorilla, Thing("AttackLv3"), "Stay");
        gorilla.AlertObserver("AnimationEnd");
        Assert.Equal("GorillaDie", State(gorilla, "GorillaDie"));
        gorilla.AlertObserver("AnimationEnd");
        Engine.RunFrame();
        Assert.False(gorilla);

        // A second gorilla with owner 1 turns at LeftSwitchPoint and RightSwitchPoint. It faces
        // left after 30 frames and faces right again after 60 more.
        EnemyAI patrol = Hero<EnemyAI>("Gorilla", "Enemy");
        patrol.owner = 1;
        patrol.LeftSwitchPoint = -1;
        patrol.RightSwitchPoint = 0.1;
        Engine.RunFrames(30);
        Assert.True(patrol.GetComponent<SpriteRenderer>().flipX);
        Engine.RunFrames(60);
        Assert.False(patrol.GetComponent<SpriteRenderer>().flipX);
        Touch(patrol, Thing("AttackLv4"), "Stay");
        Assert.Equal(-2, patrol.action);
    }

    [Fact]
    public void TurretSpotsTheHeroFiresBurstsAndDies()
    {
        LuraController lura = Hero<LuraController>("Lura");
        // Lloyd is parked at x 10, so only Lura is near the turret at x 2.
        Hero<LloydController>("Lloyd").transform.position = new Vector3(10, 0, 0);
        MPEnemyAI turret = Hero<MPEnemyAI>("Turret", "Enemy");
        turret.transform.position = new Vector3(2, 0, 0);
        // Ten frames with Lura at her spawn point leave the turret unaware. Moving her to 1.5,
        // half a unit away, makes it aware and shooting within 92 frames.
        Engine.RunFrames(10);
        Assert.False(turret.aware);
        lura.transform.position = new Vector3(1.5f, 0, 0);
        Engine.RunFrames(92);
        Assert.True(turret.aware);
        Assert.True(turret.GetComponent<SpriteRenderer>().flipX);
        Assert.Equal("MPShoot", State(turret, "MPShoot"));
        GameObject shot = GameObject.Find("EnemyShot(Clone)");
        // The shot appears at 1.75, a quarter unit to the left of the turret at x 2, which is the
        // side it faces.
        Assert.Equal(1.75f, shot.transform.position.x);
        Engine.RunFrames(12);
        Assert.Equal(3, turret.limit);
        Assert.True(turret.shotSFX.isPlaying);

        // One AttackLv1 contact is enough to put the turret into MPDie. AnimationEnd is called
        // directly here rather than sent as a message, and a frame later the object is gone.
        Touch(turret, Thing("AttackLv1"), "Stay");
        Assert.Equal("MPDie", State(turret, "MPDie"));
        turret.AnimationEnd();
        Engine.RunFrame();
        Assert.False(turret);
    }

    [Fact]
    public void AnosovaHopsAtTheHeroShootsAndClearsThePark()
    {
        (LloydController lloyd, LuraController lura) = Heroes(0);
        AnosovaAI anosova = Hero<AnosovaAI>("Anosova", "Enemy");
        // The heroes are assigned by hand and ready is set before the first frame, so the hop
        // logic runs once Anosova has touched Ground.
        anosova.Lloyd = lloyd.gameObject;
        anosova.Lura = lura.gameObject;
        anosova.ready = true;
        anosova.transform.position = new Vector3(2, 0, 0);
        Engine.RunFrame();
        Touch(anosova, Thing("Ground"));
        // Thirty-one frames after landing at x 2, Anosova leaps at the heroes with velocity (-2,
        // 3.5), left and up, and faces left.
        Engine.RunFrames(31);
        Assert.Equal(new Vector2(-2, 3.5f), anosova.GetComponent<Rigidbody2D>().velocity);
        Assert.True(anosova.GetComponent<SpriteRenderer>().flipX);

        // Placed at 0.1, right beside the heroes, Anosova switches to action 1.
        anosova.transform.position = new Vector3(0.1f, 0, 0);
        Engine.RunFrames(31);
        Assert.Equal(1, anosova.action);
        // The first Pause must stop the shot counter, so 15 frames leave shotLimit at 4. After
        // unpausing, 15 frames drain it to 0 with a shot in the scene, and AnimationEnd refills it
        // to 4.
        Press("Pause");
        Engine.RunFrames(15);
        Assert.Equal(4, anosova.shotLimit);
        Press("Pause");
        Engine.RunFrames(15);
        Assert.Equal(0, anosova.shotLimit);
        Assert.NotNull(GameObject.Find("EnemyShot(Clone)"));
        anosova.SendMessage("AnimationEnd");
        Assert.Equal(4, anosova.shotLimit);

        // From 2 hp an AttackLv2 contact plays AnosovaHurt. The following AnimationEnd sets
        // AmusementParkCleared, and the fade ends on LevelClearScreen.
        anosova.hp = 2;
        Touch(anosova, Thing("AttackLv2"));
        Assert.Equal("AnosovaHurt", State(anosova, "AnosovaHurt"));
        anosova.SendMessage("AnimationEnd");
        Assert.True(GameVariables.AmusementParkCleared);
        Assert.Equal("LevelClearScreen", FinishFade());
    }

    [Fact]
    public void MusytariDashesAtTheHeroAndIsDefeated()
    {
        (LloydController lloyd, LuraController lura) = Heroes(1.9f);
        MusytariAI musytari = Hero<MusytariAI>("Musytari", "Enemy");
        musytari.transform.position = new Vector3(2, 0, 0);
        Engine.RunFrame();
        // Musytari's owner becomes 1 after one frame without the test setting it.
        Assert.Equal(1, musytari.owner);
        // With Lloyd moved to the origin, Musytari starts a dash within 121 frames, with action 1
        // and the spark playing. Six dash frames then carry it from 2 to 1.6, that is 0.4 in total
        // or about 1/15 per frame.
        lloyd.transform.position = Vector3.zero;
        Engine.RunFrames(121);
        Assert.Equal(1, musytari.action);
        Assert.True(musytari.spark.isPlaying);
        Assert.Equal("MusytariDash", State(musytari, "MusytariDash"));
        Engine.RunFrames(6);
        Assert.Equal(1.6f, musytari.transform.position.x, 3);
        Touch(musytari, lloyd.gameObject, "Stay");
        Assert.Equal(3, lloyd.hp);
        // After the owners are swapped and Lloyd's action is set to 5, one frame still moves
        // Musytari 0.05, to 1.55. Once Lura's action is 3, the next frame leaves it in place.
        lura.owner = 0;
        lloyd.owner = 1;
        lloyd.action = 5;
        Engine.RunFrame();
        Assert.Equal(1.55f, musytari.transform.position.x, 3);
        lura.action = 3;
        Engine.RunFrame();
        Assert.Equal(1.55f, musytari.transform.position.x, 3);

        // From 3 hp an AttackLv3 contact defeats Musytari, and PauseStops is run on it mid-fight.
        // The first AnimationEnd moves it to MusytariDie, and the second sets MusytariDefeated.
        musytari.hp = 3;
        Touch(musytari, Thing("AttackLv3"));
        PauseStops(musytari.gameObject);
        musytari.AnimationEnd();
        Assert.Equal("MusytariDie", State(musytari, "MusytariDie"));
        musytari.AnimationEnd();
        Assert.True(GameVariables.MusytariDefeated);
        Assert.Equal("LevelClearScreen", FinishFade());
    }

    [Fact]
    public void NeptuneJumpSlashesShootsEscapesHazardsAndIsDefeated()
    {
        (LloydController lloyd, _) = Heroes(1);
        NeptuneAI neptune = Hero<NeptuneAI>("Neptune", "Enemy");
        neptune.transform.position = new Vector3(3, 0, 0);
        // After 62 frames with Neptune at x 3, stageNum is 6 and Neptune leaps with velocity (-1,
        // 3) as action 1.
        Engine.RunFrames(62);
        Assert.Equal(6, GameVariables.stageNum);
        Assert.Equal(1, neptune.action);
        Assert.Equal(new Vector2(-1, 3), neptune.GetComponent<Rigidbody2D>().velocity);
        // AnimationEnd turns the leap into NeptuneJumpSlash, whose Stay contact costs Lloyd hp.
        // Touching Ground then returns action to 0.
        neptune.SendMessage("AnimationEnd");
        Assert.Equal("NeptuneJumpSlash", State(neptune, "NeptuneJumpSlash"));
        Touch(neptune, lloyd.gameObject, "Stay");
        Assert.Equal(3, lloyd.hp);
        lloyd.AlertObserver("AnimationEnd");
        Touch(neptune, Thing("Ground"));
        Assert.Equal(0, neptune.action);

        // With Lloyd at 3.1, beside Neptune, it slashes instead and a MachineScript clone appears.
        lloyd.transform.position = new Vector3(3.1f, 0, 0);
        Engine.RunFrames(61);
        Assert.Equal("NeptuneSlash", State(neptune, "NeptuneSlash"));
        Assert.NotNull(GameObject.Find("MachineScript(Clone)"));
        neptune.SendMessage("AnimationEnd");
        // Touching a Hazard puts Neptune at y -0.89 and launches it with velocity (1, 8).
        Touch(neptune, Thing("Hazard"));
        Assert.Equal(-0.89f, neptune.transform.position.y);
        Assert.Equal(new Vector2(1, 8), neptune.GetComponent<Rigidbody2D>().velocity);

        // From 3 hp an AttackLv4 contact defeats Neptune. The first AnimationEnd disables its
        // collider and the second sets NeptuneDefeated.
        neptune.hp = 3;
        Touch(neptune, Thing("AttackLv4"));
        neptune.SendMessage("AnimationEnd");
        Assert.False(neptune.GetComponent<Collider2D>().enabled);
        neptune.SendMessage("AnimationEnd");
        Assert.True(GameVariables.NeptuneDefeated);
        Assert.Equal("LevelClearScreen", FinishFade());
    }

    [Fact]
    public void JegsentWakesDashesJumpsPunchesAndIsDefeated()
    {
        (LloydController lloyd, LuraController lura) = Heroes(27.48f);
        JegsentAI jegsent = Hero<JegsentAI>("Jegsent", "Enemy");
        jegsent.transform.position = new Vector3(28, 0, 0);
        Engine.RunFrame();
        // Jegsent becomes ready after a single frame. Thirty frames later it dashes as action 2,
        // facing left.
        Assert.True(jegsent.ready);
        Engine.RunFrames(30);
        Assert.Equal(2, jegsent.action);
        Assert.True(jegsent.GetComponent<SpriteRenderer>().flipX);
        // Two Stay contacts with each hero cost each of them one hp only, down to 3. Lloyd's
        // runSpeed reads 5 afterwards.
        Touch(jegsent, lloyd.gameObject, "Stay");
        Touch(jegsent, lloyd.gameObject, "Stay");
        Assert.Equal(3, lloyd.hp);
        Assert.Equal(5, lloyd.runSpeed);
        Touch(jegsent, lura.gameObject, "Stay");
        Touch(jegsent, lura.gameObject, "Stay");
        Assert.Equal(3, lura.hp);
        jegsent.SendMessage("AnimationEnd");
        lloyd.AlertObserver("AnimationEnd");

        // With Lloyd at 25, three units away, Jegsent jumps with velocity (-3, 2) and is no longer
        // grounded. Landing with a Stay on Ground and then touching Lloyd starts JegsentPunch.
        lloyd.transform.position = new Vector3(25, 0, 0);
        Engine.RunFrames(61);
        Assert.Equal(new Vector2(-3, 2), jegsent.GetComponent<Rigidbody2D>().velocity);
        Assert.False(jegsent.grounded);
        Touch(jegsent, Thing("Ground"), "Stay");
        Touch(jegsent, lloyd.gameObject, "Stay");
        Assert.Equal("JegsentPunch", State(jegsent, "JegsentPunch"));
        jegsent.SendMessage("AnimationEnd");

        // Lloyd attacking with action 2 takes Jegsent to 14 hp. After that hurt ends, an AttackLv4
        // contact and one AnimationEnd set IceCapCleared.
        lloyd.action = 2;
        Touch(jegsent, lloyd.gameObject, "Stay");
        Assert.Equal(14, jegsent.hp);
        jegsent.SendMessage("AnimationEnd");
        Touch(jegsent, Thing("AttackLv4"), "Stay");
        jegsent.SendMessage("AnimationEnd");
        Assert.True(GameVariables.IceCapCleared);
        Assert.Equal("LevelClearScreen", FinishFade());
    }

    [Fact]
    public void KronosSetsTheLateFlagsShootsKicksStabsSlashesAndTakesTheFinalShot()
    {
        (LloydController lloyd, _) = Heroes(0);
        KronosAI kronos = Hero<KronosAI>("Kronos", "Enemy");
        kronos.ready = true;
        kronos.transform.position = new Vector3(2, 0, 0);
        // Forty-one frames with Kronos at x 2 set all three earlier stage flags and choose action
        // 2. The Shoot message then places a shot at 1.75, a quarter unit to Kronos's left.
        Engine.RunFrames(41);
        Assert.True(GameVariables.ResearchIslandEscaped && GameVariables.IceCapCleared && GameVariables.ForestTempleCleared);
        Assert.Equal(2, kronos.action);
        kronos.SendMessage("Shoot");
        Assert.Equal(1.75f, GameObject.Find("EnemyShot(Clone)").transform.position.x);
        kronos.AnimationEnd();

        // With Lloyd at 0.6 Kronos chooses action 3. In that action, Shoot moves Kronos to 0.5 and
        // plays KronosKick.
        lloyd.transform.position = new Vector3(0.6f, 0, 0);
        Engine.RunFrames(41);
        Assert.Equal(3, kronos.action);
        kronos.SendMessage("Shoot");
        Assert.Equal(0.5f, kronos.transform.position.x, 3);
        Assert.Equal("KronosKick", State(kronos, "KronosKick"));
        kronos.AnimationEnd();

        // At 2.2 Kronos chooses action 1, a leap at (-3, 3.5), and touching Lloyd in the air costs
        // him hp.
        kronos.transform.position = new Vector3(2.2f, 0, 0);
        Engine.RunFrames(41);
        Assert.Equal(1, kronos.action);
        Assert.Equal(new Vector2(-3, 3.5f), kronos.GetComponent<Rigidbody2D>().velocity);
        Touch(kronos, lloyd.gameObject);
        Assert.Equal(3, lloyd.hp);
        Touch(kronos, Thing("Ground"));
        lloyd.AlertObserver("AnimationEnd");

        // At x 1 Kronos slashes, and 30 frames later it has moved to 0.5.
        kronos.transform.position = new Vector3(1, 0, 0);
        Engine.RunFrames(41);
        Assert.Equal("KronosSlash", State(kronos, "KronosSlash"));
        Engine.RunFrames(30);
        Assert.Equal(0.5f, kronos.transform.position.x, 3);
        kronos.AnimationEnd();

        // From 1 hp an AttackLv2 contact brings hp to 0. With action 5, an AttackLv1 contact
        // changes neither hp nor action. Only AttackLv3 takes hp to -1 and starts
        // KronosFinalShot2.
        kronos.hp = 1;
        Touch(kronos, Thing("AttackLv2"));
        Assert.Equal(0, kronos.hp);
        kronos.action = 5;
        Touch(kronos, Thing("AttackLv1"));
        Assert.Equal(0, kronos.hp);
        Assert.Equal(5, kronos.action);
        GameObject shot = Thing("AttackLv3");
        Touch(kronos, shot);
        Assert.Equal(-1, kronos.hp);
        Assert.Equal("KronosFinalShot2", State(kronos, "KronosFinalShot2"));
        // After the final shot's AnimationEnd and one frame, the AttackLv3 object has been
        // destroyed and Kronos's sprite is hidden.
        kronos.action = 5;
        kronos.AnimationEnd();
        Engine.RunFrame();
        Assert.False(shot);
        Assert.False(kronos.GetComponent<SpriteRenderer>().enabled);
    }

    [Fact]
    public void ScholzTurnsHisHitBoxesWalksCastsAndSlashesAtOctavius()
    {
        Heroes(-10);
        OctaviusController octavius = Hero<OctaviusController>("Octavius", "Player");
        octavius.transform.position = new Vector3(3, 0, 0);
        ScholzAI scholz = Hero<ScholzAI>("Scholz", "Enemy");
        // Fresh colliders are given as the two hit boxes so the test can see which side is
        // enabled.
        scholz.colLeft = new GameObject("Left").AddComponent<Collider2D>();
        scholz.colRight = new GameObject("Right").AddComponent<Collider2D>();
        scholz.ready = true;
        // After 31 frames Scholz has walked 31/60, one sixtieth per frame, and is casting with
        // colLeft on and colRight off.
        Engine.RunFrames(31);
        Assert.Equal("ScholzCast", State(scholz, "ScholzCast"));
        Assert.Equal(31f / 60, scholz.transform.position.x, 3);
        Assert.True(scholz.colLeft.enabled);
        Assert.False(scholz.colRight.enabled);
        // Octavius, moved to 1.5 before the cast ends, is hit when it ends and his action becomes
        // -1.
        octavius.transform.position = new Vector3(1.5f, 0, 0);
        scholz.SendMessage("AnimationEnd");
        Assert.Equal(-1, octavius.action);
        octavius.SendMessage("AnimationEnd");

        // With Octavius at -0.5, Scholz's slash enables colRight, and a Stay contact leaves
        // Octavius at 9 hp.
        octavius.transform.position = new Vector3(-0.5f, 0, 0);
        Engine.RunFrames(61);
        Assert.Equal("ScholzSlash", State(scholz, "ScholzSlash"));
        Assert.True(scholz.colRight.enabled);
        Touch(scholz, octavius.gameObject, "Stay");
        Assert.Equal(9, octavius.hp);
        scholz.SendMessage("AnimationEnd");
        octavius.SendMessage("AnimationEnd");

        // Octavius's action 1 makes the same contact hurt Scholz instead, down to 9 hp.
        octavius.action = 1;
        Touch(scholz, octavius.gameObject, "Stay");
        Assert.Equal(9, scholz.hp);
        Assert.Equal("ScholzHurt", State(scholz, "ScholzHurt"));
    }

    [Fact]
    public void ShadowGuardsItsStretchDashesCastsCriesAndIsRemoved()
    {
        LuraController lura = Hero<LuraController>("Lura");
        lura.transform.position = new Vector3(7.5f, 6, 0);
        ShadowAI shadow = Hero<ShadowAI>("Shadow", "Enemy");
        shadow.transform.position = new Vector3(6.5f, 6, 0);
        // Starting one unit left of Lura at the same height, Shadow covers 0.75 in 45 frames. One
        // more frame starts its dash, whose state is named LuraDash.
        Engine.RunFrames(45);
        Assert.Equal(7.25f, shadow.transform.position.x, 3);
        Engine.RunFrame();
        Assert.Equal("LuraDash", State(shadow, "LuraDash"));
        shadow.AlertObserver("AnimationEnd");

        // A Stay contact with Lura while she is not attacking makes Shadow attack as action 2,
        // leaving Lura at 3 hp.
        Touch(shadow, lura.gameObject, "Stay");
        Assert.Equal(2, shadow.action);
        Assert.Equal(3, lura.hp);
        shadow.HurtNoise();
        Assert.True(shadow.voiceTwo.isPlaying);
        shadow.AlertObserver("AnimationEnd");
        // With Lura attacking, two Stay contacts lower Shadow to 14 hp, a single step as with the
        // gorilla.
        lura.action = 2;
        Touch(shadow, lura.gameObject, "Stay");
        Touch(shadow, lura.gameObject, "Stay");
        Assert.Equal(14, shadow.hp);
        shadow.AlertObserver("AnimationEnd");

        // At 4 hp an AttackLv4 contact and AnimationEnd remove Shadow by the next frame.
        shadow.hp = 4;
        Touch(shadow, Thing("AttackLv4"));
        shadow.AlertObserver("AnimationEnd");
        Engine.RunFrame();
        Assert.False(shadow);

        // A fresh Shadow with Lura moved to (6, 0) is still not ready after two frames.
        ShadowAI idle = Hero<ShadowAI>("Shadow", "Enemy");
        lura.transform.position = new Vector3(6, 0, 0);
        Engine.RunFrames(2);
        Assert.False(idle.ready);
    }

    [Fact]
    public void PosesseeDriftsAndTurnsAtItsChangePoints()
    {
        LloydController lloyd = Hero<LloydController>("Lloyd");
        PosesseeAI posessee = Hero<PosesseeAI>("Posessee", "Enemy");
        // Only the first change point can be reached: 0.5 switches angle to 2 within 30 frames,
        // while the other entries are set to 100.
        posessee.angleChangePoints = new double[] { 0.5, 100, 100, 100, 100, 100 };
        posessee.newAngles = new[] { 2, 0, 0, 0, 0, 0 };
        Engine.RunFrames(30);
        Assert.Equal(2, posessee.angle);
        Vector3 start = posessee.transform.position;
        // At angle 2 Posessee drifts straight up, and 60 frames add 1 to y and nothing to x.
        Engine.RunFrames(60);
        Assert.Equal(start.x, posessee.transform.position.x);
        Assert.Equal(start.y + 1, posessee.transform.position.y, 3);
        // Setting Lloyd's owner to -1 stops the drift, so y stays the same over 10 frames.
        lloyd.owner = -1;
        Engine.RunFrames(10);
        Assert.Equal(start.y + 1, posessee.transform.position.y, 3);
    }
}
