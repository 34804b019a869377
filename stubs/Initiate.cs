// Stand-in for the scene-fade package: fades the screen to a colour, then loads the named scene.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Initiate
{
    static Fader current;

    /// <summary>A fade asked for while one is running is ignored.</summary>
    public static void Fade(string scene, Color col, float multiplier)
    {
        if (current) return;
        current = new GameObject("Fader").AddComponent<Fader>();
        current.scene = scene;
        current.fadeColor = col;
        current.fadeDamp = multiplier;
    }
}

public class Fader : MonoBehaviour
{
    public string scene;
    public Color fadeColor;
    public float fadeDamp;
    public float alpha;

    void Update()
    {
        alpha += fadeDamp * Time.deltaTime;
        fadeColor.a = alpha;
        if (alpha >= 1)
        {
            Destroy(gameObject);
            SceneManager.LoadScene(scene);
        }
    }
}
