/*
 * Drives a gate Animator from trigger events: entry sets "dooropen", and exit clears it and sets
 * "doorclose".
 */
using UnityEngine;

public class parkGateOpen : MonoBehaviour {

	public Animator anim;

	void Start () {

		Time.timeScale = 1;
	}

	void Update () {

	}

	void OnTriggerEnter(Collider other){

		anim.SetBool("dooropen",true);
	}

	void OnTriggerExit(Collider other){
		
		anim.SetBool("doorclose",true);
		anim.SetBool("dooropen",false);
	}
}
