using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-ins keep static state: each test starts it clean.
public class GameManagerTests
{
    /// <summary>
    /// Field initializers run before the constructor body, so GamePlay's Start already sees this
    /// fresh settings object.
    /// </summary>
    readonly RCC_Settings rcc = RCC_Settings.instance = new RCC_Settings();
    readonly GameManager gm;

    public GameManagerTests()
    {
        PlayerPrefs.DeleteAll();
        (Time.timeScale, Screen.sleepTimeout, SceneManager.loadedScene) = (1, 0, null);
        gm = Program.GamePlay();
    }

    (int, (bool, bool)) Press(Action button, bool first, bool second, bool third)
    {
        (gm.settingtoggle.isOn, gm.settingtoggle1.isOn, gm.toggle3.isOn) = (first, second, third);
        button();
        return (PlayerPrefs.GetInt("Control"), Steering());
    }

    (bool, bool) Steering() => (rcc.useAccelerometerForSteering, rcc.useSteeringWheelForSteering);

    [Fact]
    public void ChosenCarAndSavedControlApplyAtStart()
    {
        Assert.True(gm.Cars[0].activeSelf);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        new GameManagerFOrVehicleselection { index = 2 }.enter();
        // Each pair is a saved Control value and the steering expected from a new GamePlay. Going
        // 2, 1, 2, 0 makes each case clear the flag the one before set.
        foreach (var (control, steering) in new[] { (2, (false, true)), (1, (true, false)), (2, (false, true)), (0, (false, false)) })
        {
            PlayerPrefs.SetInt("Control", control);
            Assert.True(Program.GamePlay().Cars[2].activeSelf);
            Assert.Equal(steering, Steering());
        }
    }

    [Fact]
    public void ObjectiveOkHidesTheObjective()
    {
        gm.Objectiveokbutton();
        Assert.False(gm.objectiveok.activeSelf);
    }

    [Fact]
    public void PauseThenResumeAppliesTheTogglesWithTheFirstWinning()
    {
        gm.PauseButton();
        Assert.Equal((true, 0f), (gm.pauseMenu.activeSelf, Time.timeScale));
        // Second toggle alone gives Control 1 and the accelerometer. Second and third give 2 and
        // the wheel. With the first also on, the result is 0 and both flags off.
        Assert.Equal((1, (true, false)), Press(gm.resumeFunction, false, true, false));
        Assert.Equal((false, 1f), (gm.pauseMenu.activeSelf, Time.timeScale));
        Assert.Equal((2, (false, true)), Press(gm.resumeFunction, false, true, true));
        Assert.Equal((0, (false, false)), Press(gm.resumeFunction, true, true, true));
    }

    [Fact]
    public void SettingToggleSavesOnlyWhenExactlyOneIsOn()
    {
        // Third alone saves 2 and leaves steering off. With two toggles on, nothing is saved, so
        // the earlier 2 remains.
        Assert.Equal((2, (false, false)), Press(gm.SettingTootgle, false, false, true));
        Assert.Equal((2, (false, false)), Press(gm.SettingTootgle, true, true, false));
    }

    [Fact]
    public void RestartAfterPauseAndMenuLoadOnlyAfterTwoSecondsOfPlay()
    {
        gm.PauseButton();
        gm.restart();
        Assert.True(gm.Loading.activeSelf);
        // Pause set timeScale to 0, so this time counts only if restart set it back. At 1.5
        // seconds no scene is loaded yet.
        MonoBehaviour.Frame(1.5f);
        Assert.Null(SceneManager.loadedScene);
        MonoBehaviour.Frame(0.5f);
        Assert.Equal("GamePlay 1", SceneManager.loadedScene);
        gm.Menu();
        MonoBehaviour.Frame(2);
        Assert.Equal("MainMenu", SceneManager.loadedScene);
    }
}
