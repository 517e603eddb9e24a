/*
 * Counts each time a 2D collider leaves this object's trigger, plays a sound on every exit, and
 * exposes the count for Arrive to read.
 */
using UnityEngine;

public class TestCollider : MonoBehaviour {
    private int outNumber;
    public AudioSource music;
    // Use this for initialization
    void Awake () {
        // The count restarts at zero on every scene load.
        outNumber = 0;
    }
	
	void Start () {
		
	}

    void Update()
    {

    }
    void OnTriggerExit2D(Collider2D collision)
    {
        outNumber++;
        music.Play();
        Debug.Log("走出去了");
    }

    public int GetOutNum()
    {
        return outNumber;
    }
}
