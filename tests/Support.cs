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
        foreach (FieldInfo f in typeof(GameVariables).GetFields(BindingFlags.Public | BindingFlags.Static))
            f.SetValue(null, f.FieldType == typeof(bool) ? false : Convert.ChangeType(0, f.FieldType));
        GameVariables.MaxHP = 4;
        GameVariables.MaxMP = 2;
    }

    public void Dispose()
    {
        if (Directory.Exists(dataPath)) Directory.Delete(dataPath, true);
    }

    protected static void Press(string button)
    {
        Input.SetButton(button, true);
        Engine.RunFrame();
        Input.SetButton(button, false);
        Engine.RunFrame();
    }

    protected static void Tilt(string axis, float value)
    {
        Input.SetAxis(axis, value);
        Engine.RunFrame();
        Input.SetAxis(axis, 0);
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
}
