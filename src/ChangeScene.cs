/*
 * Restarts play by resetting the time scale and loading one of two scenes chosen by a string
 * argument.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class ChangeScene : MonoBehaviour {
    
    void Awake () {}
    
    void Start () {
    }
    
    void Update () {}

    public void startScene(string num)
    {
        // Restores normal time, which Arrive sets to zero at the finish, before loading.
        Time.timeScale = 1;
        // Only exactly "1" picks test2D; any other value, including null, loads test2D_1.
        if ("1".Equals(num))
        {
            Application.LoadLevel("test2D");
        }
        else
        {
            Application.LoadLevel("test2D_1");
        }
    }
}
