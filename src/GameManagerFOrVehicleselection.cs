/*
 * Stores index under "car" when enter is called; GameManager reads that value on Start to pick
 * which car to activate.
 */
using UnityEngine;

public class GameManagerFOrVehicleselection : MonoBehaviour {
    public static GameManagerFOrVehicleselection instance;
    public int index;
    public GameObject EnterBtn, paintbtn;

    private void Awake()
    {
        Debug.Log("YourSelectedIndex is" + PlayerPrefs.GetInt("car"));
        instance = this;
    }
  
    public void enter()
    {
        PlayerPrefs.SetInt("car", index);
        Debug.Log(index);
        
    }
  
}
