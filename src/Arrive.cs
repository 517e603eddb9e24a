/*
 * When a 2D collider enters this object's trigger, it reads the ball's exit count and the seconds
 * since the level loaded, passes both to the current Android activity's getScore method, and then
 * freezes the game.
 */
using UnityEngine;

public class Arrive : MonoBehaviour {

    public GameObject ball;
    private float time;

    private int outNum;

    // Use this for initialization
    void Start () {

    }
    
    // Update is called once per frame
    void Update () {
        
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        outNum = ball.GetComponent<TestCollider>().GetOutNum();
        time = Time.timeSinceLevelLoad;

        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // The value is a single string of the count and the time joined by an underscore, for
        // example 3 exits after 12.5 seconds gives "3_12.5".
        currentActivity.Call("getScore", outNum+"_"+time);

        Debug.Log("到达终点了=="+time);
        // With timeScale at zero, Time.deltaTime is zero, so the direction buttons stop moving the
        // ball.
        Time.timeScale = 0;
    }

}
