// Stand-in for the Unity engine's scene manager, UI text, video player and scripting namespaces.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>No scene data exists: the load happens at the frame's end, keeps only the objects
        /// marked DontDestroyOnLoad, and building the new scene is the host's part.</summary>
        public static void LoadScene(string sceneName) { Engine.RequestLoad(sceneName); }
        public static Scene GetActiveScene() { return new Scene { name = Engine.sceneName }; }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
    }
}

namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public event EventHandler loopPointReached;

        /// <summary>Stand-in's own: the host ends the movie.</summary>
        public void ReachLoopPoint() { loopPointReached?.Invoke(this); }
    }
}

namespace UnityEngine.Scripting
{
    public class PreserveAttribute : System.Attribute
    {
    }
}
