/*
 * Runs the control-scheme menu. Each of the three choice buttons plays a click, stores its choice
 * under the "Control" preference key, and loads "Game Play" through the loading coroutine; back
 * returns to "Mode selection". Start plays or stops music from the "Sound" preference, which
 * defaults to on.
 */
using UnityEngine;
using System.Collections;

public class Controls : MonoBehaviour {

	public GameObject load;
	public AudioSource Sound_Player;
	private static Controls instance;
	public AudioClip click;
	GameObject audioSource;

	public static Controls Instance
	{
		get {return instance;}
	}

		// Use this for initialization
		void Start ()
		{
			instance = this;
			Time.timeScale = 1;
			if (AdsManager.Instance) {
				AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
				AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
			}
			if(PlayerPrefs.GetInt("Sound",1) == 0)
			{
				Sound_Player.Stop();
			}
			if(PlayerPrefs.GetInt("Sound",1) == 1)
			{
				Sound_Player.Play();
			}

		}

		// Update is called once per frame
		void Update ()
		{

			// The click source is looked up by name every frame, so button handlers need a "Click"
			// object in the scene and at least one Update to have run.
			audioSource = GameObject.Find("Click");
		}
	public void Button()
	{   
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		// "Buton", "Stering" and "tilt" are stored exactly as written, and anything comparing the
		// "Control" value must match these spellings.
		PlayerPrefs.SetString("Control","Buton");
		StartCoroutine(loading());
	}
	public void Steering()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		PlayerPrefs.SetString("Control","Stering");
		StartCoroutine(loading());
	}
	public void Tilt()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		PlayerPrefs.SetString("Control","tilt");
		StartCoroutine(loading());
	}
	IEnumerator loading()
	{
		yield return new WaitForSeconds(0f);
		load.SetActive(true);
		Application.LoadLevel("Game Play");
		Call_Ads_Controller ();
	}
	public void back()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.LoadLevel("Mode selection");
	}

	public void Call_Ads_Controller()
	{
		if (AdsManager.Instance) {
			AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
		}

	}
}
