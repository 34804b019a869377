/*
 * Builds each menu or screen script on a bare object with Make, wires the textures and heroes it
 * reads, then drives it with Tilt and Press. Most outcomes are checked as the scene name
 * FinishFade returns once the Fader is gone. Drawn text is read back from GUI.labels and
 * GUI.positions. Progress lives in static GameVariables, which the base class zeroes before every
 * test, so each case sets the flags and stage number that choose its route.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

public class ScreenTests : SceneTest
{
    [Fact]
    public void WorldMapMovesBetweenLocationsAndFadesToTheChosenOne()
    {
        // BoxBG must be set before the first frame; the map draws its text over it.
        MapScript map = Make<MapScript>("Avatar");
        map.BoxBG = new Texture2D(4, 4);
        Engine.RunFrame();
        // Seven right tilts must leave selection at 5, with that location's line both set and
        // drawn.
        for (int i = 0; i < 7; i++) Tilt("Horizontal", 1);
        Assert.Equal(5, map.selection);
        Assert.Equal("Forest Temple: Search the Ancient Ruins!", map.lineText);
        Assert.Contains(map.lineText, GUI.labels);
        // One left tilt and 120 frames later the avatar rests near (0, 0.71), checked within
        // windows of ±0.05.
        Tilt("Horizontal", -1);
        Engine.RunFrames(120);
        Assert.InRange(map.transform.position.x, -0.05f, 0.05f);
        Assert.InRange(map.transform.position.y, 0.66f, 0.76f);
        // Setting language to 1 swaps the line to Japanese on the next frame; Jump then fades into
        // NordaTownPark.
        GameVariables.language = 1;
        Engine.RunFrame();
        Assert.Equal("ノーダ町の遊園地： 子供たちをたつけられ！", map.lineText);
        Press("Jump");
        Assert.Equal("NordaTownPark", FinishFade());

        // After a reset with HostagesRescued set, ten right tilts must reach selection 9, and Jump
        // leads to IceCap.
        Engine.Reset("MapScreen");
        GameVariables.HostagesRescued = true;
        map = Make<MapScript>("Avatar");
        map.BoxBG = new Texture2D(4, 4);
        Engine.RunFrame();
        for (int i = 0; i < 10; i++) Tilt("Horizontal", 1);
        Assert.Equal(9, map.selection);
        Press("Jump");
        Assert.Equal("IceCap", FinishFade());
    }

    /// <summary>
    /// Builds the level clear screen with both heroes and a cursor texture; the skill demonstration
    /// is then checked through those heroes.
    /// </summary>
    LevelClearScript LevelClear()
    {
        LevelClearScript clear = Make<LevelClearScript>("LevelClear");
        clear.Lloyd = Hero<LloydController>("Lloyd").gameObject;
        clear.Lura = Hero<LuraController>("Lura").gameObject;
        clear.cursor = new Texture2D(2, 2);
        return clear;
    }

    [Fact]
    public void LevelClearShowsTheResultDemonstratesSkillsAndSavesForTheTitle()
    {
        // Stage 1 with Musytari beaten: 60 frames in, the first three labels announce the new
        // skills. A frame later Lloyd's action is 6, a PierceShot clone exists and the input hint
        // is set.
        GameVariables.stageNum = 1;
        GameVariables.LoadEnabled = true;
        GameVariables.MusytariDefeated = true;
        GameVariables.MaxHP = 6;
        LevelClearScript clear = LevelClear();
        Engine.RunFrames(60);
        Assert.Equal(new[] { "By Defeating Musytari:", "Lloyd Learned Tentengenkougeki,", "And Lura Learned Pierce Shot!" },
            GUI.labels.Take(3));
        Engine.RunFrame();
        Assert.Equal(6, clear.Lloyd.GetComponent<LloydController>().action);
        Assert.NotNull(GameObject.Find("PierceShot(Clone)"));
        Assert.Equal("Press Dash Button + Attack Button", clear.TextTwo);
        // A left tilt selects saving, and Jump fades to MapScreen.
        Tilt("Horizontal", -1);
        Assert.True(clear.willSave);
        Press("Jump");
        Assert.Equal("MapScreen", FinishFade());

        // Progress is rolled back before the title screen starts. Its first frame must restore
        // MusytariDefeated and MaxHP 6, the values written by the save above into this test's own
        // data folder.
        GameVariables.MusytariDefeated = false;
        GameVariables.MaxHP = 4;
        TitleScreenScript title = Make<TitleScreenScript>("Title");
        // All three options share one object, which carries the sprite and animator.
        title.OptionOne = title.OptionTwo = title.OptionThree = new GameObject("Option");
        title.OptionOne.AddComponent<SpriteRenderer>();
        title.OptionOne.AddComponent<Animator>();
        Engine.RunFrame();
        Assert.True(GameVariables.MusytariDefeated);
        Assert.Equal(6, GameVariables.MaxHP);
    }

    [Fact]
    public void LevelClearRoutesByProgressAndSpeaksJapanese()
    {
        // In language 1 at stage 4, with three clear flags set, the result text and menu are
        // Japanese, and Attack fades to TitleScreen.
        GameVariables.language = 1;
        GameVariables.stageNum = 4;
        GameVariables.MusytariDefeated = GameVariables.AmusementParkCleared = GameVariables.ForestTempleCleared = true;
        LevelClearScript clear = LevelClear();
        Engine.RunFrames(60);
        Assert.Equal("アノソバを倒したから", clear.TextOne);
        Assert.Equal("セーブする", clear.MenuOne);
        Press("Attack");
        Assert.Equal("TitleScreen", FinishFade());

        // With every later flag set and scene 21, Jump on a new level clear must lead to
        // TenboudaiTown.
        GameVariables.HostagesRescued = GameVariables.IceCapCleared = GameVariables.NeptuneDefeated = GameVariables.ResearchIslandEscaped = true;
        GameVariables.scene = 21;
        LevelClear();
        Engine.RunFrame();
        Press("Jump");
        Assert.Equal("TenboudaiTown", FinishFade());
    }

    [Fact]
    public void GameOverRetriesTheStageOrReturnsToTheMap()
    {
        GameVariables.stageNum = 3;
        GameOverScript over = Make<GameOverScript>("GameOver");
        over.cursor = new Texture2D(2, 2);
        Engine.RunFrame();
        // At stage 3 the first label is drawn at x -125, and Jump retries into ForbiddenTemple.
        Assert.Equal(-125, GUI.positions[0].x);
        Press("Jump");
        Assert.Equal("ForbiddenTemple", FinishFade());

        over = Make<GameOverScript>("GameOver");
        over.cursor = new Texture2D(2, 2);
        // A right tilt clears willRetry, and Jump returns to MapScreen instead.
        Tilt("Horizontal", 1);
        Assert.False(over.willRetry);
        Press("Jump");
        Assert.Equal("MapScreen", FinishFade());
    }

    [Fact]
    public void PauseMenuShowsWhileAHeroIsPausedAndQuitsToTitle()
    {
        LloydController lloyd = Hero<LloydController>("Lloyd");
        PauseMenu pause = Make<PauseMenu>("Pause");
        pause.textureToDisplay = pause.cursorTex = new Texture2D(2, 2);
        Engine.RunFrame();
        // While Lloyd keeps his starting owner the menu shows no CONTINUE; owner -1 brings up the
        // menu.
        Assert.DoesNotContain("CONTINUE", GUI.labels);
        lloyd.owner = -1;
        Engine.RunFrame();
        Assert.Contains("QUIT GAME", GUI.labels);
        // The cursor's y goes from 320 to 370 after a downward tilt; an upward tilt sets resume.
        // Down again then Pause quits to TitleScreen.
        Assert.Equal(320, GUI.positions[1].y);
        Tilt("Vertical", -1);
        Assert.Equal(370, GUI.positions[1].y);
        Tilt("Vertical", 1);
        Assert.True(pause.resume);
        Tilt("Vertical", -1);
        Press("Pause");
        Assert.Equal("TitleScreen", FinishFade());
    }

    [Fact]
    public void HudLabelsTheCharactersPresent()
    {
        HUDScript hud = Make<HUDScript>("HUD");
        hud.textureToDisplay = new Texture2D(90, 90);
        hud.Lloyd = Hero<LloydController>("Lloyd").gameObject;
        hud.Lura = Hero<LuraController>("Lura").gameObject;
        hud.Octavius = Hero<OctaviusController>("Octavius", "Player").gameObject;
        Engine.RunFrame();
        hud.Lura.GetComponent<LuraController>().hp = 3;
        Engine.RunFrame();
        // Labels come in pairs, HP then MP: Lloyd at 4/4 and 2/2 from the base MaxHP and MaxMP,
        // then Lura at 3/4 after her change and 4/4 mp.
        Assert.Equal(new[] { "HP: 4/4", "MP: 2/2", "HP: 3/4", "MP: 4/4" }, GUI.labels);
        Object.Destroy(hud.Lloyd);
        Object.Destroy(hud.Lura);
        hud.Octavius.GetComponent<OctaviusController>().hp = 6;
        // Two frames let the destroys land; after them only Octavius's pair remains, at 6/10 and
        // 10/10.
        Engine.RunFrames(2);
        Assert.Equal(new[] { "HP: 6/10", "MP: 10/10" }, GUI.labels);

        // With HUDEnabled false and a JetSki set as Motorboat, only its HP is drawn, as 2/3.
        hud.HUDEnabled = false;
        hud.Motorboat = Hero<JetSkiScript>("JetSki").gameObject;
        hud.Motorboat.GetComponent<JetSkiScript>().hp = 2;
        Engine.RunFrame();
        Assert.Equal(new[] { "HP: 2/3" }, GUI.labels);

        // In the Gym scene the Lura slot shows a timer label and then score over minimumScore.
        Engine.Reset("Gym");
        hud = Make<HUDScript>("HUD");
        hud.textureToDisplay = new Texture2D(90, 90);
        GymnastLuraController gym = Hero<GymnastLuraController>("GymnastLura", "Lura");
        hud.Lura = gym.gameObject;
        gym.score = 120;
        Engine.RunFrame();
        Assert.StartsWith("TIME: ", GUI.labels[0]);
        Assert.Equal(gym.score + "/" + gym.minimumScore + " PTS.", GUI.labels[1]);
    }

    MovieScript Movie(int id)
    {
        MovieScript movie = Make<MovieScript>("Movie");
        movie.movieID = id;
        movie.videoPlayer = movie.gameObject.AddComponent<VideoPlayer>();
        movie.textureToDisplay = new Texture2D(4, 4);
        return movie;
    }

    [Fact]
    public void MovieTimesSubtitlesAndEndsInTheCastleOrTheCredits()
    {
        MovieScript movie = Movie(1);
        // 13 seconds at 60 frames, 780 frames, reach the first subtitle line; 4 more seconds in
        // language 1 give the Japanese line, and Jump skips to ByzantiumCastle.
        Engine.RunFrames(60 * 13);
        Assert.Equal("So, Lura... What are you going to do when we get home?", movie.lineText);
        Assert.Contains(movie.lineText, GUI.labels);
        GameVariables.language = 1;
        Engine.RunFrames(60 * 4);
        Assert.Equal("うーん。えっと、分からないな。", movie.lineText);
        Press("Jump");
        Assert.Equal("ByzantiumCastle", FinishFade());

        movie = Movie(2);
        movie.creditsRoles = Make<Text>("Roles");
        movie.creditsNames = Make<Text>("Names");
        RectTransform roles = movie.creditsRoles.gameObject.AddComponent<RectTransform>();
        RectTransform names = movie.creditsNames.gameObject.AddComponent<RectTransform>();
        Engine.RunFrame();
        // Once the video reaches its loop point the credit texts rise one unit per frame, 946
        // after 946 frames, with no fade yet; the next frame starts the fade to TitleScreen.
        movie.videoPlayer.ReachLoopPoint();
        Engine.RunFrames(946);
        Assert.Equal(946, roles.anchoredPosition.y);
        Assert.Equal(946, names.anchoredPosition.y);
        Assert.Null(GameObject.Find("Fader"));
        Engine.RunFrame();
        Assert.Equal("TitleScreen", FinishFade());
    }

    [Fact]
    public void MusicSwitchesTracksPastTheTriggerAndHalvesOnPause()
    {
        MusicListener music = Make<MusicListener>("Music");
        music.musicOne = music.gameObject.AddComponent<AudioSource>();
        music.musicTwo = music.gameObject.AddComponent<AudioSource>();
        music.Lloyd = Hero<LloydController>("Lloyd").gameObject;
        music.Lura = Hero<LuraController>("Lura").gameObject;
        music.TriggerX = 10;
        // musicOne plays while both heroes are left of TriggerX 10; Lura at x 11 switches playback
        // to musicTwo.
        Engine.RunFrame();
        Assert.True(music.musicOne.isPlaying);
        Assert.False(music.musicTwo.isPlaying);
        music.Lura.transform.position = new Vector3(11, 0, 0);
        Engine.RunFrame();
        Assert.False(music.musicOne.isPlaying);
        Assert.True(music.musicTwo.isPlaying);
        // Pause halves the playing track to 0.5; a second Pause leaves musicOne at full volume 1.
        Press("Pause");
        Assert.Equal(0.5f, music.musicTwo.volume);
        Press("Pause");
        Assert.Equal(1f, music.musicOne.volume);
    }
}
