using UnityEngine;

public class Indicator : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 targetposition = Target.checkpoint.transform.position;
		Vector3 myposition = this.gameObject.transform.position;
		Vector3 direction = targetposition - myposition;
		Quaternion rotation = Quaternion.LookRotation(direction);
		// Closes 2×deltaTime of the remaining turn each frame (about 3% at 60 fps), easing out.
		this.gameObject.transform.rotation = Quaternion.Lerp(this.gameObject.transform.rotation, rotation, 2f * Time.deltaTime);

	}
}
