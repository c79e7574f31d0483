/*
 * Each frame, the code reads the shared counter Watch_Video_To_Resume.count, finds the object
 * carrying the matching checkpoint tag, enables its collider, and points target at it. The chosen
 * object is kept in a static field, so other scripts can read the current checkpoint without a
 * reference to this component.
 */
using UnityEngine;

public class Target : MonoBehaviour {
	public  GameObject arow;
	private GameObject checkpoint2;
	private GameObject checkpoint3;
	private GameObject checkpoint4;
	private GameObject checkpoint5;
	private GameObject checkpoint6;
	private GameObject checkpoint7;
	private GameObject checkpoint8;
	private GameObject checkpoint9;
	private GameObject checkpoint10;
	/// <summary>
	/// Static and shared by every Target instance; each instance overwrites it every frame.
	/// </summary>
	public static GameObject checkpoint;
	public Transform target;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// Looked up again every frame by tag.
		arow=GameObject.FindWithTag ("arrow");
		// Counts 0 to 3 map to Check1 to Check4, and counts 6 to 11 map to checkpoint5 to
		// checkpoint10. A count of 5 or above 11 matches no branch, so checkpoint keeps its last
		// value.
		if (Watch_Video_To_Resume.count==0) {
			checkpoint = GameObject.FindWithTag ("Check1");
			checkpoint.GetComponent<Collider> ().enabled = true;
		} else if (Watch_Video_To_Resume.count == 1) {
			checkpoint = GameObject.FindWithTag ("Check2");
			checkpoint.GetComponent<Collider> ().enabled = true;
		} else if (Watch_Video_To_Resume.count == 2) {
			checkpoint = GameObject.FindWithTag ("Check3");
			checkpoint.GetComponent<Collider> ().enabled = true;
		} else if (Watch_Video_To_Resume.count == 3) {
			checkpoint = GameObject.FindWithTag ("Check4");
			checkpoint.GetComponent<Collider> ().enabled = true;
		} else if (Watch_Video_To_Resume.count == 4) {
			// A count of 4 selects Check1 again, the same object as a count of 0.
			checkpoint = GameObject.FindWithTag ("Check1");
			checkpoint.GetComponent<Collider> ().enabled = true;
		}
		else if (Watch_Video_To_Resume.count == 6) {
			checkpoint = GameObject.FindWithTag ("checkpoint5");
			checkpoint.GetComponent<Collider> ().enabled = true;
		} 
		else if (Watch_Video_To_Resume.count == 7) {
			checkpoint = GameObject.FindWithTag ("checkpoint6");
			checkpoint.GetComponent<Collider> ().enabled = true;
		}
		else if (Watch_Video_To_Resume.count == 8) {
			checkpoint = GameObject.FindWithTag ("checkpoint7");
			checkpoint.GetComponent<Collider> ().enabled = true;
		}
		else if (Watch_Video_To_Resume.count == 9) {
			checkpoint = GameObject.FindWithTag ("checkpoint8");
			checkpoint.GetComponent<Collider> ().enabled = true;
		}
		else if (Watch_Video_To_Resume.count == 10) {
			checkpoint = GameObject.FindWithTag ("checkpoint9");
			checkpoint.GetComponent<Collider> ().enabled = true;
		}
		else if (Watch_Video_To_Resume.count == 11) {
			checkpoint = GameObject.FindWithTag ("checkpoint10");
			checkpoint.GetComponent<Collider> ().enabled = true;
		}
		// This runs after whichever branch matched, so target follows the current checkpoint each
		// frame.
		target = checkpoint.transform;
		
	}

}
