/*
 * Moves the assigned ball downward for as long as this UI element is held. Pointer down sets a
 * flag, pointer up or click clears it, and Update checks the flag every frame.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class BtnDown : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
{
    public GameObject ball;
    private bool isPressed = false;
    private int speed = 2;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (isPressed)
        {
            // Scaling by deltaTime makes speed 2 mean 2 units per second, so holding for half a
            // second moves the ball 1 unit at any frame rate.
            ball.transform.Translate(Vector2.down * Time.deltaTime * speed);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        isPressed = false;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        isPressed = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isPressed = false;
    }
}
