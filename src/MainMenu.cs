/*
 * Drives the main menu's panels and sound. Update polls the "Sound" preference every frame,
 * stopping or resuming the music and showing the matching on or off icon. Button handlers switch
 * between the main, exit and settings panels, open store pages, load scenes by build index, or
 * quit. Each handler plays the click clip through the "Click" object that Update finds.
 */
using UnityEngine;
using UnityEngine.UI;


public class MainMenu : MonoBehaviour
{
	public 	GameObject exitPanel,Loading,mainPanel,sound_on,sound_off,setting_panel;
	public AudioSource Sound_Player;
	public AudioClip click;
	GameObject audioSource;
	private static MainMenu instance;
	public static MainMenu Instance
	{
		get{ return instance; }
	}
		void Start ()
		{
			instance = this;
			Time.timeScale = 1;
			// The exit panel starts hidden; Exit shows it over a hidden mainPanel and No swaps
			// them back.
			exitPanel.SetActive (false);
			if (AdsManager.Instance) {
				AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
				AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
			}
		}

		// Update is called once per frame
		void Update ()
		{
			audioSource = GameObject.Find("Click");
		if(PlayerPrefs.GetInt("Sound",1) == 0)
		{
			Sound_Player.Stop();
			sound_on.SetActive(false);
			sound_off.SetActive(true);
		}
		if(PlayerPrefs.GetInt("Sound",1) == 1)
		{
			// Without the isPlaying check the music would restart on every frame while the
			// preference stays 1.
			if (!Sound_Player.isPlaying)
				Sound_Player.Play();
			sound_on.SetActive(true);
			sound_off.SetActive(false);
		}

		}
	
		public void PlayButton ()
		{   
			audioSource.GetComponent<AudioSource>().PlayOneShot(click);
			Application.LoadLevel(2);   //store ki baat
			Loading.SetActive (true);
		}

		public void Rate ()
		{
			audioSource.GetComponent<AudioSource>().PlayOneShot(click);
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app");
		}
		public void More ()
		{
			audioSource.GetComponent<AudioSource>().PlayOneShot(click);
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
		}
		public void Exit ()
		{
			audioSource.GetComponent<AudioSource>().PlayOneShot(click);
			mainPanel.SetActive (false);
			exitPanel.SetActive (true);
		}
		public void Yes ()   //Exit script
		{
			audioSource.GetComponent<AudioSource>().PlayOneShot(click);
			Application.Quit ();
		}
	public void store()
	{     
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.LoadLevel(2);
	}
	public void back()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		// Build index 0 is loaded here, while PlayButton and store both load index 2.
		Application.LoadLevel(0);
	}

		public void No ()
		{
			audioSource.GetComponent<AudioSource>().PlayOneShot(click);
			mainPanel.SetActive (true);
			exitPanel.SetActive (false);
		}
	//=============Settings===========
public void sound_On()
{
	// Pressing the on icon turns sound off by storing 0, and Sound_Off does the reverse. Update
	// then keeps the icons and music matched to the stored value on later frames.
	sound_on.SetActive(false);
	sound_off.SetActive(true);	
	PlayerPrefs.SetInt("Sound",0);
	Sound_Player.Stop();
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);
}

	public void Sound_Off()
	{
		sound_on.SetActive(true);
		sound_off.SetActive(false);
		Sound_Player.Play();
		PlayerPrefs.SetInt("Sound",1);
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}

	public void Setting()
	{
		mainPanel.SetActive(false);
		setting_panel.SetActive(true);
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}

	public void Back()
	{
		mainPanel.SetActive(true);
		setting_panel.SetActive(false);
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
	}
}
