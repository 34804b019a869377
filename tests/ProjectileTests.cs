/*
 * Drives the projectile, machine, aura, door, platform and booster scripts through the SceneTest
 * helpers, one scenario per test, and checks positions, animator states, flags and whether objects
 * still exist after each step. Each test builds its objects with Hero and advances time frame by
 * frame. Input and contacts are fed by hand: Charge holds Attack, Touch sends collision messages,
 * PauseStops pauses and resumes, and AnimationEnd messages stand in for an animation finishing.
 * The base class zeroes every GameVariables field first, so each test sets the progress flags its
 * scenario depends on.
 */
using UnityEngine;
using Xunit;

public class ProjectileTests : SceneTest
{
    /// <summary>
    /// Builds Lura, runs one frame so her scripts start, then gives her 20 mp and a flipped sprite;
    /// the shots below are expected to copy that flip and travel toward negative x.
    /// </summary>
    LuraController Lura()
    {
        LuraController lura = Hero<LuraController>("Lura");
        Engine.RunFrame();
        lura.mp = 20;
        lura.GetComponent<SpriteRenderer>().flipX = true;
        return lura;
    }

    static float X(GameObject o) { return o.transform.position.x; }

    [Fact]
    public void LurasBlastsFormFlyPauseDissipateAndGo()
    {
        LuraController lura = Lura();
        string[] names = { "WeakBlast", "MediumBlast", "StrongBlast" };
        // Index i pairs the three arrays, so WeakBlast follows a 1-frame hold and ends on an
        // Enemy, MediumBlast a 20-frame hold and a Wall, StrongBlast a 30-frame hold and an NPC.
        int[] holds = { 1, 20, 30 };
        string[] hits = { "Enemy", "Wall", "NPC" };
        for (int i = 0; i < 3; i++)
        {
            Charge(lura, holds[i]);
            lura.AlertObserver("AnimationEnd");
            // Looked up by its Instantiate name only after Lura's AnimationEnd, so the blast must
            // exist by then.
            GameObject blast = GameObject.Find(names[i] + "(Clone)");
            Engine.RunFrame();
            Assert.True(blast.GetComponent<SpriteRenderer>().flipX);
            float x = X(blast);
            // Until its own first animation ends the blast must hold still: ten frames leave x
            // unchanged.
            Engine.RunFrames(10);
            Assert.Equal(x, X(blast));
            blast.SendMessage("AlertObserver", "AnimationEnd");
            Assert.Equal(names[i], State(blast.transform, names[i]));
            Engine.RunFrames(30);
            // Thirty frames move it exactly 1 unit toward negative x, that is 1/30 unit per frame,
            // compared to 3 decimal places.
            Assert.Equal(x - 1, X(blast), 3);
            // PauseStops returns the x held during the pause; the frames run after the second
            // Pause must already have carried it further left.
            x = PauseStops(blast);
            Assert.True(X(blast) < x);
            Touch(blast.transform, Thing(hits[i]));
            Assert.Equal(names[i] + "Dissipate", State(blast.transform, names[i] + "Dissipate"));
            // Touching alone only switches to the dissipate state; the blast goes once that
            // animation ends, and one more frame lets the destroy land.
            blast.SendMessage("AlertObserver", "AnimationEnd");
            Engine.RunFrame();
            // Assert.False on a GameObject relies on Unity's implicit bool, which turns false once
            // the object has been destroyed.
            Assert.False(blast);
        }
    }

    [Fact]
    public void PierceShotFliesAtOnceAndPassesEnemiesWhileLuraHasMp()
    {
        // With MusytariDefeated set, the same 30-frame charge is expected to yield a PierceShot
        // clone instead of a blast.
        GameVariables.MusytariDefeated = true;
        LuraController lura = Lura();
        Charge(lura, 30);
        GameObject pierce = GameObject.Find("PierceShot(Clone)");
        // Unlike the blasts there is no AnimationEnd step here: the shot must cover 1 unit in its
        // first 30 frames straight away.
        Engine.RunFrame();
        float x = X(pierce);
        Engine.RunFrames(30);
        Assert.Equal(x - 1, X(pierce), 3);
        // An enemy touch while Lura has mp costs exactly 1 mp and leaves the shot alive; with mp
        // at 0 the same touch destroys it by the next frame.
        float mp = lura.mp;
        Touch(pierce.transform, Thing("Enemy"));
        Engine.RunFrame();
        Assert.True(pierce);
        Assert.Equal(mp - 1, lura.mp);
        lura.mp = 0;
        Touch(pierce.transform, Thing("Enemy"));
        Engine.RunFrame();
        Assert.False(pierce);
    }

    [Fact]
    public void BladeBeamFacesItsSourceTravelsPausesAndEnds()
    {
        // With AmusementParkCleared set, Lloyd's 30-frame charge made after touching Ground is
        // expected to produce a BladeBeam clone.
        GameVariables.AmusementParkCleared = true;
        LloydController lloyd = Hero<LloydController>("Lloyd");
        Engine.RunFrame();
        Touch(lloyd, Thing("Ground"));
        lloyd.GetComponent<SpriteRenderer>().flipX = true;
        Charge(lloyd, 30);
        GameObject beam = GameObject.Find("BladeBeam(Clone)");
        Engine.RunFrame();
        // The beam must ignore collisions with Lloyd's own collider.
        Assert.True(Physics2D.GetIgnoreCollision(lloyd.GetComponent<Collider2D>(), beam.GetComponent<Collider2D>()));
        float x = X(beam);
        // Slower than Lura's shots: 1 unit in 60 frames, about 0.0167 per frame.
        Engine.RunFrames(60);
        Assert.Equal(x - 1, X(beam), 3);
        PauseStops(beam);
        // Here AnimationEnd is sent as a message name of its own rather than through
        // AlertObserver, and it alone ends the beam.
        beam.SendMessage("AnimationEnd");
        Engine.RunFrame();
        Assert.False(beam);

        // Second case: with Lloyd's owner at 2 and Lura plus a Player-tagged Octavius present, one
        // Attack press must yield an unflipped BladeBeam that covers 1 unit toward positive x in
        // 60 frames, mirroring the first beam.
        lloyd.owner = 2;
        Hero<LuraController>("Lura");
        OctaviusController octavius = Hero<OctaviusController>("Octavius", "Player");
        Engine.RunFrame();
        Press("Attack");
        beam = GameObject.Find("BladeBeam(Clone)");
        Assert.False(beam.GetComponent<SpriteRenderer>().flipX);
        x = X(beam);
        Engine.RunFrames(60);
        Assert.Equal(x + 1, X(beam), 3);
    }

    [Fact]
    public void EnemyShotAimsFliesHurtsAndIsReflectedByOctaviusSlash()
    {
        LuraController lura = Lura();
        // Lura stands at x = -1, left of the shot spawned at the origin; the shot must face her
        // with a flipped sprite and then travel her way.
        lura.transform.position = new Vector3(-1, 0, 0);
        EnemyShot prefab = Prefab<EnemyShot>();
        EnemyShot shot = Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
        Engine.RunFrame();
        Assert.True(shot.GetComponent<SpriteRenderer>().flipX);
        shot.AlertObserver("AnimationEnd");
        // After its AnimationEnd the shot covers 0.5 unit in 15 frames, again 1/30 unit per frame,
        // from 0 to -0.5.
        Engine.RunFrames(15);
        Assert.Equal(-0.5f, shot.transform.position.x, 3);
        // One hit is expected to leave Lura at hp 3 and in her LuraHurt state.
        Touch(shot, lura.gameObject);
        Assert.Equal(3, lura.hp);
        Assert.Equal("LuraHurt", State(lura, "LuraHurt"));
        shot.AlertObserver("AnimationEnd");
        Engine.RunFrame();
        Assert.False(shot);

        // Reflection case: Octavius stands at x = 1, right of the new shot, which therefore starts
        // unflipped. With octavius.action at 1 the touch must flip the shot, put it in
        // WeakBlastForm and leave Octavius at hp 10.
        lura.owner = 1;
        Hero<LloydController>("Lloyd").owner = 2;
        OctaviusController octavius = Hero<OctaviusController>("Octavius", "Player");
        octavius.transform.position = new Vector3(1, 0, 0);
        shot = Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
        Engine.RunFrame();
        Assert.False(shot.GetComponent<SpriteRenderer>().flipX);
        octavius.action = 1;
        Touch(shot, octavius.gameObject);
        Assert.True(shot.GetComponent<SpriteRenderer>().flipX);
        Assert.Equal("WeakBlastForm", State(shot, "WeakBlastForm"));
        Assert.Equal(10, octavius.hp);
    }

    [Fact]
    public void MachinesLaunchTheBoomBoxWalkAndPushWithWater()
    {
        LloydController lloyd = Hero<LloydController>("Lloyd");
        LuraController lura = Hero<LuraController>("Lura");
        // A bare object named Kamehameha, created only so its position can be checked after the
        // launch.
        GameObject kamehameha = new GameObject("Kamehameha");
        MachineScript box = Hero<MachineScript>("BoomBox", "Machine");
        // The BoomBox is set to type 1; the Walker below uses type 4.
        box.type = 1;
        Engine.RunFrame();
        // Lloyd's contact and a Jump press then release are expected to remove both heroes, place
        // the Kamehameha object at y 0.1, and after 100 frames fade the scene to MapScreen.
        Touch(box, lloyd.gameObject);
        Input.SetButton("Jump", true);
        Engine.RunFrame();
        Input.SetButton("Jump", false);
        Engine.RunFrame();
        Assert.False(lloyd);
        Assert.False(lura);
        Assert.Equal(0.1f, kamehameha.transform.position.y, 3);
        Engine.RunFrames(100);
        Assert.Equal("MapScreen", FinishFade());

        lura = Hero<LuraController>("Lura");
        Hero<LloydController>("Lloyd");
        MachineScript walker = Hero<MachineScript>("Walker", "Machine");
        walker.type = 4;
        // An Enemy at x = 1 with a flipped sprite, added after the tag-based Thing so it can carry
        // that flip.
        GameObject enemy = Thing("Enemy", 1);
        enemy.AddComponent<SpriteRenderer>().flipX = true;
        // The walker starts at the origin and must reach x 1 in 30 frames.
        Engine.RunFrames(30);
        Assert.Equal(1, X(walker.gameObject), 3);
        walker.SendMessage("OnTriggerStay2D", enemy.GetComponent<Collider2D>());
        lura.transform.position = new Vector3(0.5f, 0, 0);
        walker.SendMessage("OnTriggerStay2D", lura.GetComponent<Collider2D>());
        // A trigger stay with Lura at x 0.5 moves her 2/60 unit toward negative x: 0.5 - 0.0333 =
        // 0.4667.
        Assert.Equal(0.5f - 2f / 60, X(lura.gameObject), 3);
        // Following the enemy contact the walker must be back at x 0 after another 30 frames.
        Engine.RunFrames(30);
        Assert.Equal(0, X(walker.gameObject), 3);

        GameVariables.NeptuneDefeated = true;
        Engine.RunFrame();
        lura.mp = 10;
        // lura.water was filled by the Hero helper with a MachineScript prefab, which is why the
        // clone below is found as MachineScript(Clone); its type is set to 5 here.
        lura.water.type = 5;
        lura.GetComponent<SpriteRenderer>().flipX = true;
        Touch(lura, Thing("Ground"));
        // Holding Down through a 30-frame charge on the ground, with NeptuneDefeated and 10 mp, is
        // expected to launch the water.
        Input.SetAxis("Vertical", -1);
        Charge(lura, 30);
        Input.SetAxis("Vertical", 0);
        MachineScript water = GameObject.Find("MachineScript(Clone)").GetComponent<MachineScript>();
        Engine.RunFrame();
        Assert.True(water.GetComponent<SpriteRenderer>().flipX);
        // The water must copy Lura's flip and ignore collisions with her collider.
        Assert.True(Physics2D.GetIgnoreCollision(lura.GetComponent<Collider2D>(), water.GetComponent<Collider2D>()));
        enemy.transform.position = water.transform.position + Vector3.left * 0.5f;
        water.SendMessage("OnTriggerStay2D", enemy.GetComponent<Collider2D>());
        // An enemy placed 0.5 left of the water is pushed a further 2/60 left: expected x = water
        // x - 0.5 - 0.0333.
        Assert.Equal(X(water.gameObject) - 0.5f - 2f / 60, X(enemy), 3);
    }

    [Fact]
    public void ShieldAurasAndTrailFollowTheirHero()
    {
        LuraController lura = Lura();
        // The shield lives on its own object with the sprite and animator that ShieldAppear reads.
        GameObject effects = new GameObject("Effects");
        effects.AddComponent<SpriteRenderer>();
        effects.AddComponent<Animator>();
        ShieldAppear shield = effects.AddComponent<ShieldAppear>();
        WeakAuraVisible weak = new GameObject("Weak").AddComponent<WeakAuraVisible>();
        weak.gameObject.AddComponent<SpriteRenderer>();
        StrongAuraVisible strong = Hero<StrongAuraVisible>("Strong");
        // All three effects watch the same Lura object.
        shield.Lura = weak.Lura = strong.Lura = lura.gameObject;
        SpecialEffectTrail trail = Hero<SpecialEffectTrail>("Trail");
        trail.ObjectToTrail = lura.gameObject;
        Touch(lura, Thing("Ground"));
        // A Guard press on the ground shows the shield sprite; Lura's AnimationEnd hides it again
        // one frame later.
        Press("Guard");
        Assert.True(effects.GetComponent<SpriteRenderer>().enabled);
        lura.AlertObserver("AnimationEnd");
        Engine.RunFrame();
        Assert.False(effects.GetComponent<SpriteRenderer>().enabled);

        // Attack held down: after 6 frames only the weak aura shows; after 30 more the strong aura
        // appears in StrongAuraForm and switches to StrongAura on its AnimationEnd. Releasing
        // Attack hides both within 2 frames.
        Input.SetButton("Attack", true);
        Engine.RunFrame();
        lura.AlertObserver("AnimationEnd");
        Engine.RunFrames(6);
        Assert.True(weak.GetComponent<SpriteRenderer>().enabled);
        Assert.False(strong.GetComponent<SpriteRenderer>().enabled);
        Engine.RunFrames(30);
        Assert.True(strong.GetComponent<SpriteRenderer>().enabled);
        Assert.Equal("StrongAuraForm", State(strong, "StrongAuraForm"));
        strong.SendMessage("AlertObserver", "AnimationEnd");
        Assert.Equal("StrongAura", State(strong, "StrongAura"));
        Input.SetButton("Attack", false);
        Engine.RunFrames(2);
        Assert.False(strong.GetComponent<SpriteRenderer>().enabled);
        Assert.False(weak.GetComponent<SpriteRenderer>().enabled);

        // The trail copies Lura's position each frame and destroys itself on AnimationEnd.
        lura.transform.position = new Vector3(3, 2, 0);
        Engine.RunFrame();
        Assert.Equal(lura.transform.position, trail.transform.position);
        trail.SendMessage("AnimationEnd");
        Engine.RunFrame();
        Assert.False(trail);
    }

    [Fact]
    public void SpringBouncesAndDoorOpensFromTheLeftAndClosesBehind()
    {
        LloydController lloyd = Hero<LloydController>("Lloyd");
        LuraController lura = Hero<LuraController>("Lura");
        lloyd.transform.position = lura.transform.position = new Vector3(-1, 0, 0);
        SpringScript spring = Hero<SpringScript>("Spring", "Spring");
        DoorScript door = Hero<DoorScript>("Door", "Wall");
        Engine.RunFrame();
        // The spring plays SpringActivate on contact and goes back to SpringNormal when that
        // animation ends.
        Touch(spring, lura.gameObject);
        Assert.Equal("SpringActivate", State(spring, "SpringActivate"));
        spring.AlertObserver("AnimationEnd");
        Assert.Equal("SpringNormal", State(spring, "SpringNormal"));

        Assert.Equal("DoorClosed", State(door, "DoorClosed"));
        // Lloyd touches from x = -1, the left side, with RightWallPresent set: the door opens,
        // disables its collider and clears that flag.
        lloyd.RightWallPresent = true;
        Touch(door, lloyd.gameObject);
        Assert.Equal("DoorOpen", State(door, "DoorOpen"));
        Assert.False(door.GetComponent<Collider2D>().enabled);
        Assert.False(lloyd.RightWallPresent);
        lloyd.transform.position = new Vector3(0.5f, 0, 0);
        // With Lloyd moved past the door to x 0.5, it must close and re-enable its collider within
        // 31 frames.
        Engine.RunFrames(31);
        Assert.Equal("DoorClosed", State(door, "DoorClosed"));
        Assert.True(door.GetComponent<Collider2D>().enabled);

        // From x = 1, the right side, Lura's touch must leave the door shut.
        lura.transform.position = new Vector3(1, 0, 0);
        Touch(door, lura.gameObject);
        Assert.True(door.GetComponent<Collider2D>().enabled);
    }

    [Fact]
    public void PlatformsArePushedMoveDropCrumbleFreezeAndBreakOnHazards()
    {
        LuraController lura = Hero<LuraController>("Lura");
        MovingPlatformScript[] platforms = new MovingPlatformScript[4];
        // Index pairs with type: platforms[0] is type 1, [1] type 2, [2] type 4, [3] type 5, each
        // with speed 1.
        int[] types = { 1, 2, 4, 5 };
        for (int i = 0; i < 4; i++)
        {
            platforms[i] = Hero<MovingPlatformScript>("Platform" + types[i], "Ground");
            platforms[i].type = types[i];
            platforms[i].speed = 1;
        }
        platforms[1].targetPos = new Vector3(1, 0, 0);
        platforms[1].manipulatedSprite = new GameObject("Gear");
        platforms[3].GetComponent<Animator>().enabled = false;
        Engine.RunFrame();

        // A stay contact with Lura sets type 1's x velocity to its speed, 1; leaving cuts it to
        // 0.1.
        Touch(platforms[0], lura.gameObject, "Stay");
        Assert.Equal(1, platforms[0].GetComponent<Rigidbody2D>().velocity.x);
        Touch(platforms[0], lura.gameObject, "Exit");
        Assert.Equal(0.1f, platforms[0].GetComponent<Rigidbody2D>().velocity.x, 3);

        // Type 2 heads for targetPos (1, 0, 0): a pause holds it, then within 60 frames it must
        // lie between 0.9 and 1 with the Gear sprite turned away from identity.
        PauseStops(platforms[1].gameObject);
        Engine.RunFrames(60);
        Assert.InRange(platforms[1].transform.position.x, 0.9f, 1f);
        Assert.NotEqual(Quaternion.identity, platforms[1].manipulatedSprite.transform.rotation);

        // Type 4 is marked ReadyToCollapse on contact. Pause freezes all its constraints and a
        // second Pause clears them.
        Touch(platforms[2], lura.gameObject);
        Assert.True(platforms[2].ReadyToCollapse);
        Press("Pause");
        Assert.Equal(RigidbodyConstraints2D.FreezeAll, platforms[2].GetComponent<Rigidbody2D>().constraints);
        Press("Pause");
        Assert.Equal(RigidbodyConstraints2D.None, platforms[2].GetComponent<Rigidbody2D>().constraints);
        // With FreezePosition set by hand, Lura leaving must relax it to FreezePositionX and start
        // a fall at -0.5.
        platforms[2].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePosition;
        Touch(platforms[2], lura.gameObject, "Exit");
        Assert.Equal(RigidbodyConstraints2D.FreezePositionX, platforms[2].GetComponent<Rigidbody2D>().constraints);
        Assert.Equal(-0.5f, platforms[2].GetComponent<Rigidbody2D>().velocity.y);

        // Type 5 starts with its animator off; its collider stays on for 60 frames after the
        // touch, and by frame 61 the animator is on and the collider off.
        Touch(platforms[3], lura.gameObject);
        Engine.RunFrames(60);
        Assert.True(platforms[3].GetComponent<Collider2D>().enabled);
        Engine.RunFrame();
        Assert.True(platforms[3].GetComponent<Animator>().enabled);
        Assert.False(platforms[3].GetComponent<Collider2D>().enabled);

        // A Hazard in stay contact destroys the type 1 platform by the next frame.
        Touch(platforms[0], Thing("Hazard"), "Stay");
        Engine.RunFrame();
        Assert.False(platforms[0]);
    }

    [Fact]
    public void BoostersRaiseMaximaSetTheirFlagAndAreGoneLater()
    {
        LloydController lloyd = Hero<LloydController>("Lloyd");
        LuraController lura = Hero<LuraController>("Lura");
        // The HP booster belongs to stage 1 and the MP booster to stage 2.
        ItemBooster hp = Hero<ItemBooster>("HPUp");
        hp.stageNum = 1;
        hp.HPItem = true;
        ItemBooster mp = Hero<ItemBooster>("MPUp");
        mp.stageNum = 2;
        Engine.RunFrame();
        // Lloyd is set below maximum so the heal shows.
        lloyd.hp = 2;
        // Lloyd's pickup plays the sfx, raises GameVariables.MaxHP from the base 4 to 5, gives
        // Lura hpMax 5, heals Lloyd from 2 to 3 and sets MountainHPUp.
        Touch(hp, lloyd.gameObject);
        Assert.True(hp.sfx.isPlaying);
        Assert.Equal(5, GameVariables.MaxHP);
        Assert.Equal(5, lura.hpMax);
        Assert.Equal(3, lloyd.hp);
        Assert.True(GameVariables.MountainHPUp);
        // Lura's pickup raises MaxMP from 2 to 3, leaves her mpMax and mp at 5, gives Lloyd mpMax
        // 3 and sets ResearchMPUp.
        Touch(mp, lura.gameObject);
        Assert.Equal(3, GameVariables.MaxMP);
        Assert.Equal(5, lura.mpMax);
        Assert.Equal(5, lura.mp);
        Assert.Equal(3, lloyd.mpMax);
        Assert.True(GameVariables.ResearchMPUp);
        Engine.RunFrame();
        Assert.False(hp);
        Assert.False(mp);

        // A fresh stage-1 HP booster made while MountainHPUp is set must be gone within two
        // frames.
        ItemBooster again = Hero<ItemBooster>("HPUp");
        again.stageNum = 1;
        again.HPItem = true;
        Engine.RunFrame();
        Engine.RunFrame();
        Assert.False(again);
    }
}
