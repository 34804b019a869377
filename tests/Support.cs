using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, fresh progress and its own save folder.</summary>
public abstract class SceneTest : IDisposable
{
    protected readonly string dataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

    protected SceneTest()
    {
        Application.persistentDataPath = dataPath;
        Engine.Reset("Test");
        Debug.errors.Clear();
        foreach (FieldInfo f in typeof(GameVariables).GetFields(BindingFlags.Public | BindingFlags.Static))
            f.SetValue(null, f.FieldType == typeof(bool) ? false : Convert.ChangeType(0, f.FieldType));
        GameVariables.MaxHP = 4;
        GameVariables.MaxMP = 2;
    }

    /// <summary>No script may have thrown during the test.</summary>
    public void Dispose()
    {
        if (Directory.Exists(dataPath)) Directory.Delete(dataPath, true);
        string thrown = string.Join("\n", Debug.errors.FindAll(e => e.Contains("Exception")));
        Assert.True(thrown == "", thrown);
    }

    protected static void Press(string button)
    {
        Input.SetButton(button, true);
        Engine.RunFrame();
        Input.SetButton(button, false);
        Engine.RunFrame();
    }

    /// <summary>Pause holds it where it is, a second Pause lets it go; returns where it was held.</summary>
    protected static float PauseStops(GameObject o)
    {
        Press("Pause");
        float x = o.transform.position.x;
        Engine.RunFrames(10);
        Assert.Equal(x, o.transform.position.x);
        Press("Pause");
        return x;
    }

    protected static void Tilt(string axis, float value)
    {
        Input.SetAxis(axis, value);
        Engine.RunFrame();
        Input.SetAxis(axis, 0);
        Engine.RunFrame();
    }

    /// <summary>Attack goes down (its tap move plays out), is held, then let go.</summary>
    protected static void Charge(Component hero, int frames)
    {
        Input.SetButton("Attack", true);
        Engine.RunFrame();
        hero.SendMessage("AlertObserver", "AnimationEnd");
        Engine.RunFrames(frames);
        Input.SetButton("Attack", false);
        Engine.RunFrame();
    }

    /// <summary>Runs the frames of a running fade and returns the scene it ends in.</summary>
    protected static string FinishFade()
    {
        for (int i = 0; i < 600 && GameObject.Find("Fader"); i++) Engine.RunFrame();
        return SceneManager.GetActiveScene().name;
    }

    protected static T Make<T>(string name) where T : MonoBehaviour, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>A scene object known by its tag: ground, wall, hazard, spring...</summary>
    protected static GameObject Thing(string tag, float x = 0, float y = 0)
    {
        GameObject go = new GameObject(tag) { tag = tag };
        go.transform.position = new Vector3(x, y, 0);
        go.AddComponent<Collider2D>();
        return go;
    }

    /// <summary>Sends a collision message as the physics engine would ("Enter", "Stay" or "Exit").</summary>
    protected static void Touch(Component who, GameObject other, string phase = "Enter")
    {
        who.gameObject.SendMessage("OnCollision" + phase + "2D", new Collision2D(other));
    }

    protected static string State(Component who, string name)
    {
        return who.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(name) ? name : "not " + name;
    }

    /// <summary>A character as its scene holds it: body, sprite, animator, collider, its own
    /// AudioSources, and a prefab for each projectile it fires.</summary>
    protected static T Hero<T>(string name, string tag = null) where T : MonoBehaviour, new()
    {
        return Parts<T>(new GameObject(name) { tag = tag ?? name });
    }

    /// <summary>Lloyd in control, Lura following.</summary>
    protected static (LloydController, LuraController) Heroes(float lloydX)
    {
        LloydController lloyd = Hero<LloydController>("Lloyd");
        LuraController lura = Hero<LuraController>("Lura");
        lura.owner = 1;
        lloyd.transform.position = new Vector3(lloydX, 0, 0);
        return (lloyd, lura);
    }

    /// <summary>An object kept out of the scene, as a prefab the scripts Instantiate.</summary>
    protected static T Prefab<T>(string tag = "Untagged") where T : MonoBehaviour, new()
    {
        GameObject go = GameObject.CreatePrefab(typeof(T).Name);
        go.tag = tag;
        return Parts<T>(go);
    }

    static T Parts<T>(GameObject go) where T : MonoBehaviour, new()
    {
        go.AddComponent<Rigidbody2D>();
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<Animator>();
        go.AddComponent<Collider2D>();
        go.AddComponent<AudioSource>();
        T script = go.AddComponent<T>();
        foreach (FieldInfo f in typeof(T).GetFields())
        {
            if (f.GetValue(script) != null) continue;
            if (f.FieldType == typeof(AudioSource)) f.SetValue(script, go.AddComponent<AudioSource>());
            else if (f.FieldType.IsSubclassOf(typeof(MonoBehaviour)) && f.FieldType != typeof(T))
                f.SetValue(script, typeof(SceneTest).GetMethod(nameof(Prefab), BindingFlags.NonPublic | BindingFlags.Static)
                    .MakeGenericMethod(f.FieldType).Invoke(null, new object[] { "Untagged" }));
        }
        return script;
    }
}
