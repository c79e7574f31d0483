/*
 * Offers three modes: each Mode method loads its own level-selection scene, and back loads
 * "Store", each playing a click from the "Click" object that Update looks up every frame. Start
 * also hides two bottom banners.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModeSelection : MonoBehaviour {
	public AudioSource Sound_Player;
	private static ModeSelection instance;
	public AudioClip click;
	GameObject audioSource;

	public static ModeSelection Instance
	{
		get {return instance;}
	}
		// Use this for initialization
		void Start ()
		{
			instance = this;
			Time.timeScale = 1;
			// A missing "Sound" key reads as 1, so music plays by default; only 0 stops it, and
			// any other stored value leaves it as it is.
			if(PlayerPrefs.GetInt("Sound",1) == 0)
			{
				Sound_Player.Stop();
			}
			if(PlayerPrefs.GetInt("Sound",1) == 1)
			{
				Sound_Player.Play();
			}
			if (AdsManager.Instance) {
				AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
				AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
			}

		}

		// Update is called once per frame
		void Update ()
		{
			audioSource = GameObject.Find("Click");
		}
	public void Mode1()
	{
		Application.LoadLevel("Level Selection");
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}
	public void Mode2()
	{
		Application.LoadLevel("Level Selection 1");
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}
	public void Mode3()
	{
		Application.LoadLevel("Level Selection 2");
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}
	public void back()
	{
		Application.LoadLevel("Store");
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}
}
