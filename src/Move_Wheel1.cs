using UnityEngine;

public class Move_Wheel1 : MonoBehaviour {
	public float speed = 5f; 
	// Use this for initialization
	void Start () 
	{
		Time.timeScale = 1;

	}
	
	// Update is called once per frame
	void Update () 
	{
		// Turns speed degrees around Y each frame, so spin rate follows frame rate.
		transform.Rotate(0, speed, 0);
	}
}
