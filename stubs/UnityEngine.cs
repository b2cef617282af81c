// Stand-in for the Unity engine: only the members that the scripts, the example and the tests call.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject(string name)
    {
        public string name = name;
        public bool activeSelf { get; private set; }
        public void SetActive(bool value) => activeSelf = value;
    }

    public class MonoBehaviour
    {
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double due)> waiting = new();
        static double now;

        // Calls the named method, private ones too, as the engine does.
        public void SendMessage(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) waiting.Add((this, routine, now + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        // The engine's frame loop: moves scaled time on and resumes each routine whose wait is over.
        public static void Frame(float seconds)
        {
            now += seconds * Time.timeScale;
            foreach (var w in waiting.ToArray())
                if (w.due <= now && waiting.Remove(w)) w.owner.StartCoroutine(w.routine);
        }
    }

    public record WaitForSeconds(float seconds);
    public static class Time { public static float timeScale = 1; }
    public static class Screen { public static int sleepTimeout; }
    public static class SleepTimeout { public const int NeverSleep = -1; }
    public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new();
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }
}

namespace UnityEngine.UI { public class Toggle { public bool isOn; } }

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { public static string loadedScene; public static void LoadScene(string sceneName) => loadedScene = sceneName; }
}
