/*
 * Tests for the title menu and the save library, run through a scene harness. Each test builds
 * objects with Make, advances frames, and feeds axis tilts or button presses. It then checks
 * GameVariables, sprite colors, animator states and the scene name that FinishFade returns. The
 * save tests write values under names, then reopen the file and read them back.
 */
using System.Globalization;
using System.IO;
using Dalrofen;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class TitleAndSaveTests : SceneTest
{
    /// <summary>
    /// The SpriteRenderer and Animator go on each option before the first frame, because the tests
    /// read their color and animator state.
    /// </summary>
    TitleScreenScript Title()
    {
        TitleScreenScript title = Make<TitleScreenScript>("Title");
        title.OptionOne = new GameObject("One");
        title.OptionTwo = new GameObject("Two");
        title.OptionThree = new GameObject("Three");
        foreach (GameObject o in new[] { title.OptionOne, title.OptionTwo, title.OptionThree })
        {
            o.AddComponent<SpriteRenderer>();
            o.AddComponent<Animator>();
        }
        Engine.RunFrame();
        return title;
    }

    [Fact]
    public void TitleMenuPicksLanguageAndStartsANewGame()
    {
        GameVariables.MusytariDefeated = true;
        GameVariables.MaxHP = 7;
        TitleScreenScript title = Title();
        // After two downward tilts, OptionThree is highlighted blue and OptionOne is white.
        Tilt("Vertical", -1);
        Tilt("Vertical", -1);
        Assert.Equal(Color.blue, title.OptionThree.GetComponent<SpriteRenderer>().color);
        Assert.Equal(Color.white, title.OptionOne.GetComponent<SpriteRenderer>().color);
        // A horizontal tilt on this option changes the language: +1 gives 1 with the Lang_Japanese
        // state, and -1 goes back to 0.
        Tilt("Horizontal", 1);
        Assert.Equal(1, GameVariables.language);
        Assert.True(title.OptionThree.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Lang_Japanese"));
        Tilt("Horizontal", -1);
        Assert.Equal(0, GameVariables.language);
        Tilt("Vertical", 1);
        Tilt("Vertical", 1);
        Assert.Equal(1, title.option);
        // Jump on option 1 resets progress: MusytariDefeated becomes false and MaxHP drops from 7
        // to 4, then the fade ends on MapScreen.
        Press("Jump");
        Assert.False(GameVariables.MusytariDefeated);
        Assert.Equal(4, GameVariables.MaxHP);
        Assert.Equal("MapScreen", FinishFade());
    }

    [Fact]
    public void ContinueLoadsTheSaveOnlyWhenOneIsEnabled()
    {
        Title();
        Tilt("Vertical", -1);
        Press("Jump");
        // With no save present, this choice does nothing, and no Fader object appears.
        Assert.Null(GameObject.Find("Fader"));

        // The scene is reset before the save is written, so the next Title() starts fresh and
        // loads it. The values are checked before any input, so they load on the first frame.
        Engine.Reset("TitleScreen");
        DalrofenFile save = new DalrofenSerializer().CreateFile("SaveData");
        save.Save("LoadEnabled", true);
        save.Save("HostagesRescued", true);
        save.Save("IceMPUp", true);
        save.Save("MaxHP", 6);
        save.Save("MaxMP", 3);
        Title();
        Assert.True(GameVariables.HostagesRescued && GameVariables.IceMPUp);
        Assert.Equal(6, GameVariables.MaxHP);
        Assert.Equal(3, GameVariables.MaxMP);
        Tilt("Vertical", -1);
        // Attack confirms the choice just as Jump does.
        Press("Attack");
        Assert.Equal("MapScreen", FinishFade());
    }

    [Fact]
    public void SaveLibraryRoundTripsEveryTypeByName()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        // German culture writes decimals with a comma, so saving floats under it checks that the
        // format does not depend on the current culture.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        DalrofenSerializer serializer = new DalrofenSerializer();
        DalrofenFile file = serializer.CreateFile("slot");
        file.Save("i", 42);
        file.Save("f", 2.5f);
        file.Save("b", true);
        file.Save("s", "hi there");
        file.Save("ia", new[] { 1, 2, 3 });
        file.Save("fa", new[] { 0.5f, 1.5f });
        file.Save("ba", new[] { false, true });
        file.Save("sa", new[] { "x", "y" });
        // Each file name gets the .dalrofen extension inside dataPath.
        Assert.True(File.Exists(Path.Combine(dataPath, "slot.dalrofen")));

        DalrofenFile read = serializer.OpenFile("slot");
        Assert.Equal(42, read.LoadInt("i"));
        Assert.Equal(2.5f, read.LoadFloat("f"));
        Assert.True(read.LoadBool("b"));
        // A key that was never saved reads as false.
        Assert.False(read.LoadBool("missing"));
        Assert.Equal("hi there", read.LoadString("s"));
        Assert.Equal(new[] { 1, 2, 3 }, read.LoadIntArray("ia"));
        Assert.Equal(new[] { 0.5f, 1.5f }, read.LoadFloatArray("fa"));
        CultureInfo.CurrentCulture = culture;
        Assert.Equal(new[] { false, true }, read.LoadBoolArray("ba"));
        Assert.Equal("y", read.LoadStringArray("sa")[1]);

        // After CreateFile again with nothing saved, OpenFile returns null and logs an error for
        // that name.
        serializer.CreateFile("slot");
        Assert.Null(serializer.OpenFile("slot"));
        Assert.Contains("No file present with name: slot", Debug.errors);
    }

    [Fact]
    public void SaveManagerKeepsItsObjectAndRoundTripsItsData()
    {
        SaveManager manager = Make<SaveManager>("SaveManager");
        Engine.RunFrame();
        // After another scene loads, the manager object still exists. It also holds the data it
        // saved and read back on its first frame.
        SceneManager.LoadScene("Next");
        Assert.True(manager);
        Assert.Equal(5, manager.currentData.currentLevel);
        Assert.Equal(123.45f, manager.currentData.playerXP);
    }

    [Fact]
    public void SaveExampleFieldsHoldTheValuesItWrote()
    {
        // One frame is enough for the example to write every value and load it back into its
        // fields.
        DalrofenSaveExample example = Make<DalrofenSaveExample>("Example");
        Engine.RunFrame();
        Assert.Equal(5, example.testInt);
        Assert.Equal(3.0f, example.testFloat);
        Assert.True(example.testBool);
        Assert.Equal("Hello World!", example.testString);
        Assert.Equal(new[] { 1, 2, 3, 4, 5 }, example.testIntArray);
        Assert.Equal(new[] { 1f, 2f, 3f, 4f, 5f }, example.testFloatArray);
        Assert.Equal(new[] { true, false, true, false }, example.testBoolArray);
        Assert.Equal(new[] { "DALROFEN", "Save", "System" }, example.testStringArray);
    }
}
