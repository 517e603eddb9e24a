// Does the Unity host's part for src/: builds the scene, runs frames, hands on presses and triggers.
// Run: dotnet run -- level [up|down|left|right seconds|exit|arrive]...
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class Host
{
    /// <summary>
    /// The objects are public fields because Main finds a button by name through reflection, so a
    /// command-line word such as right must match a field name exactly.
    /// </summary>
    public GameObject menu = new GameObject(), ball = new GameObject(), finish = new GameObject();
    public GameObject up = new GameObject(), down = new GameObject(), left = new GameObject(), right = new GameObject();
    /// <summary>
    /// Awake, Update and Start reach the objects in this array's order.
    /// </summary>
    GameObject[] all;

    /// <summary>
    /// Each component is added and linked before Awake and Start are sent, so those handlers find
    /// their references already set. The buttons and the finish point get the ball object, and the
    /// ball's TestCollider gets an AudioSource.
    /// </summary>
    public Host()
    {
        menu.AddComponent<ChangeScene>();
        ball.AddComponent<TestCollider>().music = new AudioSource();
        finish.AddComponent<Arrive>().ball = ball;
        up.AddComponent<BtnUp>().ball = ball;
        down.AddComponent<BtnDown>().ball = ball;
        left.AddComponent<BtnLeft>().ball = ball;
        right.AddComponent<BtnRight>().ball = ball;
        all = new[] { menu, ball, finish, up, down, left, right };
        // Time is static and a reached finish sets timeScale to 0, so every new Host restores
        // normal speed.
        Time.timeScale = 1;
        Send("Awake");
        Send("Start");
    }

    void Send(string methodName)
    {
        foreach (GameObject o in all)
        {
            o.SendMessage(methodName);
        }
    }

    /// <summary>
    /// Simulates holding a button: pointer down, then fixed 0.02 s frames, then up and click. For
    /// example, 0.5 s gives 25 Update rounds. Each frame's deltaTime is scaled by timeScale, so a
    /// paused game still runs its frames but nothing moves.
    /// </summary>
    public void Press(GameObject button, float seconds)
    {
        PointerEventData data = new PointerEventData();
        button.GetComponent<IPointerDownHandler>().OnPointerDown(data);
        for (int i = 0; i < Math.Round(seconds / 0.02); i++)
        {
            Time.deltaTime = 0.02f * Time.timeScale;
            Time.timeSinceLevelLoad += Time.deltaTime;
            Send("Update");
        }
        button.GetComponent<IPointerUpHandler>().OnPointerUp(data);
        button.GetComponent<IPointerClickHandler>().OnPointerClick(data);
    }

    /// <summary>
    /// args[0] picks the level. Each later word is exit, arrive, or a button field name followed by
    /// its seconds, which ++i consumes. After each step the ball's position is printed with at most
    /// two decimals.
    /// </summary>
    public static void Main(string[] args)
    {
        Host host = new Host();
        host.menu.GetComponent<ChangeScene>().startScene(args[0]);
        Console.WriteLine("level " + Application.loadedLevelName);
        for (int i = 1; i < args.Length; i++)
        {
            if (args[i] == "exit")
            {
                host.ball.SendMessage("OnTriggerExit2D", new Collider2D());
            }
            else if (args[i] == "arrive")
            {
                host.finish.SendMessage("OnTriggerEnter2D", new Collider2D());
            }
            else
            {
                host.Press((GameObject)typeof(Host).GetField(args[i]).GetValue(host), float.Parse(args[++i]));
            }
            Vector2 p = host.ball.transform.position;
            Console.WriteLine($"ball {p.x:0.##}, {p.y:0.##}");
        }
    }
}
