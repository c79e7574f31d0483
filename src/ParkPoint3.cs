using UnityEngine;

public class ParkPoint3 : MonoBehaviour {
	/// <summary>
	/// Static, so shared by every ParkPoint3; set on Player entry, never cleared here.
	/// </summary>
	public static bool entered = false;
	// Use this for initialization
	void Start () 
	{
		Time.timeScale=1;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	void OnTriggerEnter(Collider other) 
	{
		if(other.gameObject.tag == "Player" )
		{
			print("i am parkpoint");
			entered = true;
		}
	}
}
