/*
 * Sets up the driving scene. Start applies the saved "Control" choice to the RCC_Settings steering
 * flags and activates the car in Cars chosen by the saved "car" index. Pausing sets timeScale to
 * 0. Resuming reads the three toggles, applies them and restarts time. Restart and Menu restore
 * time, show Loading, then load a scene after two seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {

    public GameObject pauseMenu, objectiveok, Vehicle, Loading, Loader;

    public GameObject[] Cars;

    public Toggle settingtoggle;
    public Toggle settingtoggle1;
    public Toggle toggle3;

    public static GameManager instance;

    private void Awake()
    {
        instance = this;
    }
    private void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // GetInt returns 0 when "Control" was never saved, so a first run uses neither the
        // accelerometer nor the steering wheel; other values leave RCC_Settings unchanged.
        if (PlayerPrefs.GetInt("Control") == 0)
        {

            RCC_Settings.instance.useAccelerometerForSteering = false;
            RCC_Settings.instance.useSteeringWheelForSteering = false;

        }
        
        if (PlayerPrefs.GetInt("Control") == 1)
        {

            RCC_Settings.instance.useAccelerometerForSteering = true;
            RCC_Settings.instance.useSteeringWheelForSteering = false;
        }
        if (PlayerPrefs.GetInt("Control") == 2)
        {

            RCC_Settings.instance.useSteeringWheelForSteering = true;
            RCC_Settings.instance.useAccelerometerForSteering = false;
        }
        // A missing "car" key gives 0; the stored index must lie within Cars.
        Loader = Cars[PlayerPrefs.GetInt("car")];
        Loader.SetActive(true);
        
    }
    public void Objectiveokbutton()
    {
        objectiveok.SetActive(false);
    }

    void Update () {


      
    }

    public void PauseButton()
    {
        pauseFunction();
    }

    public void restart()
    {
        // Time must run first, because WaitForSeconds counts scaled time and would never finish at
        // timeScale 0.
        Time.timeScale = 1;
        Loading.SetActive(true);
        StartCoroutine(Wait());
     
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene("GamePlay 1");
    }
    public void pauseFunction()
    {
        // Stays frozen until resumeFunction, restart or Menu sets timeScale back to 1.
        Time.timeScale = 0;
        pauseMenu.SetActive(true);
    }
    public void Menu()
    {

        Time.timeScale = 1;
        Loading.SetActive(true);
        StartCoroutine(WaitMenu());
       
    }
    IEnumerator WaitMenu()
    {
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene("MainMenu");
        Loading.SetActive(true);
    }
    //toggles
    public void SettingTootgle()
    {
        // Saves only when exactly one toggle is on; any other combination keeps the previous
        // "Control" value.
        if(settingtoggle.isOn==true && (settingtoggle1.isOn==false && toggle3.isOn == false))
        {
            PlayerPrefs.SetInt("Control", 0);
        }
        else if (settingtoggle.isOn == false && settingtoggle1.isOn == true && toggle3.isOn == false)
        {
            PlayerPrefs.SetInt("Control", 1);
        }
        else if(settingtoggle.isOn == false && settingtoggle1.isOn == false && toggle3.isOn == true)
        {
            PlayerPrefs.SetInt("Control", 2);
        }
    }
    public void settoggle()
    {
        // Checked in order, so settingtoggle wins whenever it is on; if no branch matches, nothing
        // changes.
        if (settingtoggle.isOn == true)
        {
            RCC_Settings.instance.useAccelerometerForSteering = false;
            RCC_Settings.instance.useSteeringWheelForSteering = false;
            PlayerPrefs.SetInt("Control", 0);
            Debug.Log(PlayerPrefs.GetInt("Control"));

        }
        else if (settingtoggle1.isOn==true && settingtoggle.isOn==false && toggle3.isOn == false)
        {
            RCC_Settings.instance.useSteeringWheelForSteering = false;
            RCC_Settings.instance.useAccelerometerForSteering = true;
            PlayerPrefs.SetInt("Control", 1);
            Debug.Log(PlayerPrefs.GetInt("Control"));

        }
        else if(toggle3.isOn == true)
        {
            RCC_Settings.instance.useAccelerometerForSteering = false;
            RCC_Settings.instance.useSteeringWheelForSteering = true;
            PlayerPrefs.SetInt("Control", 2);
            Debug.Log(PlayerPrefs.GetInt("Control"));
        }

    }
    public void resumeFunction()
    {  
        settoggle();
        pauseMenu.SetActive(false);
        Time.timeScale = 1;
    }




}
