// The start: does the engine's part, with typed lines as button presses and seconds of play.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    // Builds the gameplay scene's objects and sends its GameManager Awake and Start.
    public static GameManager GamePlay()
    {
        // The fields are filled before Awake and Start are sent, so both run against these
        // objects. The three cars give car indices 0 to 2.
        var gm = new GameManager
        {
            pauseMenu = new GameObject("pause menu"), Loading = new GameObject("loading"),
            objectiveok = new GameObject("objective"),
            Cars = new[] { new GameObject("car 0"), new GameObject("car 1"), new GameObject("car 2") },
            settingtoggle = new Toggle(), settingtoggle1 = new Toggle(), toggle3 = new Toggle(),
        };
        gm.objectiveok.SetActive(true);
        gm.SendMessage("Awake");
        gm.SendMessage("Start");
        return gm;
    }

    public static void Main()
    {
        // Both start null. A "car" line before the menu exists, or a gameplay command before
        // gameplay exists, throws; the catch below reports it.
        GameManagerFOrVehicleselection selection = null;
        GameManager gm = null;
        // The first pass reads the empty start line, which does nothing, so the menu check below
        // builds the selection.
        SceneManager.LoadScene("MainMenu");
        for (var line = ""; line != null; line = Console.ReadLine())
        {
            var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                switch (w.FirstOrDefault())
                {
                    case null: break;
                    case "car": selection.index = int.Parse(w[1]); selection.enter(); break;
                    case "play": SceneManager.LoadScene("GamePlay 1"); break;
                    // "toggles 1 0 1" gives on, off, on. Any word other than "1" means off.
                    case "toggles": (gm.settingtoggle.isOn, gm.settingtoggle1.isOn, gm.toggle3.isOn) = (w[1] == "1", w[2] == "1", w[3] == "1"); break;
                    // Time moves by seconds times timeScale, so while paused (scale 0) no waiting
                    // routine resumes.
                    case "wait": MonoBehaviour.Frame(float.Parse(w[1])); break;
                    // Any other word is sent to the manager as a method name. A name it lacks
                    // makes SendMessage throw, which prints "cannot do".
                    default: gm.SendMessage(w[0]); break;
                }
                // This is checked after the command, so a load made by it or by a routine resumed
                // during "wait" is built in the same pass.
                if (SceneManager.loadedScene == "GamePlay 1") gm = GamePlay();
                if (SceneManager.loadedScene == "MainMenu") { (gm, selection) = (null, new()); selection.SendMessage("Awake"); }
            }
            catch { Console.WriteLine("cannot do: " + line); }
            // Clearing it makes each load build its scene only once.
            SceneManager.loadedScene = null;
            if (gm == null) continue;
            var rcc = RCC_Settings.instance;
            // Only active objects are listed, in this fixed order, for example "objective,
            // timeScale 1".
            var shown = new[] { gm.Loader, gm.objectiveok, gm.pauseMenu, gm.Loading }.Where(o => o.activeSelf);
            Console.WriteLine(string.Join(", ", shown.Select(o => o.name)) + $", timeScale {Time.timeScale}"
                + (rcc.useAccelerometerForSteering ? ", accelerometer steering" : "") + (rcc.useSteeringWheelForSteering ? ", wheel steering" : ""));
        }
    }
}
