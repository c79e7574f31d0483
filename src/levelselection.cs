/*
 * Level-select screen controller. On Start it applies the saved sound setting, hides the lock
 * overlay of each level whose predecessor is marked complete in PlayerPrefs, and hides two bottom
 * banners if an ads manager exists. Each LevelNN button handler starts the Wait coroutine, records
 * its level number in the static counter and plays a click; Wait then loads the "Control
 * Selection" scene on a later frame. The click comes from a scene object named "Click" that Update
 * looks up, so the handlers depend on Update having run at least once. Back loads the "Store"
 * scene instead.
 */
using UnityEngine;
using System.Collections;

public class levelselection : MonoBehaviour {

	/// <summary>
	/// Number of the level last chosen, from 1 to 30. It is static, so it outlives the scene change
	/// that Wait triggers, and it stays 0 until a level is picked.
	/// </summary>
	public static int counter;
	/// <summary>
	/// Lock overlays cover levels 2 to 30; level 1 has none, so it is always open. Lock N is hidden
	/// when the key "lvl" followed by N-1 equals 1, so lvl_lock5 depends on "lvl4".
	/// </summary>
	public GameObject lvl_lock2;
	public GameObject lvl_lock3;
	/// <summary>
	/// Scene music, started or stopped in Start according to the "Sound" preference.
	/// </summary>
	public AudioSource Sound_Player;
	public GameObject lvl_lock4;
	public GameObject lvl_lock5;
	public GameObject lvl_lock6;
	public GameObject lvl_lock7;
	public GameObject lvl_lock8;
	public GameObject lvl_lock9;
	public GameObject lvl_lock10;
	public GameObject lvl_lock11;
	public GameObject lvl_lock12;
	public GameObject lvl_lock13;
	public GameObject lvl_lock14;
	public GameObject lvl_lock15;
	public GameObject lvl_lock16;
	public GameObject lvl_lock17;
	public GameObject lvl_lock18;
	public GameObject lvl_lock19;
	public GameObject lvl_lock20;
	public GameObject lvl_lock21;
	public GameObject lvl_lock22;
	public GameObject lvl_lock23;
	public GameObject lvl_lock24;
	public GameObject lvl_lock25;
	public GameObject lvl_lock26;
	public GameObject lvl_lock27;
	public GameObject lvl_lock28;
	public GameObject lvl_lock29;
	public GameObject lvl_lock30;

	/// <summary>
	/// Set in Start, so Instance returns null until this component's Start has run, and a later
	/// instance's Start replaces it.
	/// </summary>
	private static levelselection instance;
	public AudioClip click;
	/// <summary>
	/// Found by name in Update rather than assigned in the Inspector.
	/// </summary>
	private GameObject audioSource;

	public static levelselection Instance
	{
		get { return instance; }
	}

	void Start () {

		instance = this;
		// timeScale is global and persists across scene loads, so it is reset to normal speed
		// here.
		Time.timeScale = 1;
		// "Sound" defaults to 1 when unset, so music plays on first launch. A stored value other
		// than 0 or 1 leaves the source as it was.
		if(PlayerPrefs.GetInt("Sound", 1) == 0){
			Sound_Player.Stop();
		}
		if(PlayerPrefs.GetInt("Sound", 1) == 1){
			Sound_Player.Play();
		}
		// Each saved "lvlN" flag of 1 unlocks level N+1 by deactivating its lock overlay. A
		// missing key reads as 0 and keeps the lock visible. The checks are independent, so with
		// "lvl1" and "lvl3" set but not "lvl2", locks 2 and 4 are hidden while lock 3 stays.
		if(PlayerPrefs.GetInt("lvl1") == 1){
			lvl_lock2.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lvl2") == 1){
			lvl_lock3.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl3") == 1){
			lvl_lock4.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl4") == 1){
			lvl_lock5.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl5") == 1){
			lvl_lock6.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl6") == 1){
			lvl_lock7.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl7") == 1){
			lvl_lock8.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl8") == 1){
			lvl_lock9.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl9") == 1){
			lvl_lock10.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl10") == 1){
			lvl_lock11.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl11") == 1){
			lvl_lock12.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl12") == 1){
			lvl_lock13.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl13") == 1){
			lvl_lock14.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl14") == 1){
			lvl_lock15.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl15") == 1){
			lvl_lock16.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl16") == 1){
			lvl_lock17.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl17") == 1){
			lvl_lock18.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl18") == 1){
			lvl_lock19.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl19") == 1){
			lvl_lock20.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl20") == 1){
			lvl_lock21.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl21") == 1){
			lvl_lock22.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl22") == 1){
			lvl_lock23.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl23") == 1){
			lvl_lock24.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl24") == 1){
			lvl_lock25.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl25") == 1){
			lvl_lock26.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl26") == 1){
			lvl_lock27.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl27") == 1){
			lvl_lock28.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl28") == 1){
			lvl_lock29.SetActive(false);
		}if(PlayerPrefs.GetInt("lvl29") == 1){
			lvl_lock30.SetActive(false);
		}
		// Unity's null check on the singleton skips hiding the banners when no ads manager is
		// present.
		if (AdsManager.Instance){
			AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
			AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
		}
	}

	void Update(){



		// Re-queried every frame. The field is null until the first Update, and also whenever no
		// active object named "Click" exists.
		audioSource = GameObject.Find("Click");
	}

	/// <summary>
	/// Plays the click, then switches to the "Store" scene.
	/// </summary>
	public void Back(){

		audioSource.GetComponent<AudioSource>().PlayOneShot(click);

		Application.LoadLevel("Store");
	}

	/// <summary>
	/// This pattern is shared by all thirty handlers. StartCoroutine runs Wait only up to its first
	/// yield, so counter and the click are set before the scene loads on a later frame. For
	/// example, Level07 leaves counter at 7 when "Control Selection" opens.
	/// </summary>
	public void Level01(){
		
	StartCoroutine(Wait());
	counter = 1;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level02(){

	StartCoroutine(Wait());
	counter = 2;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level03(){
	
	StartCoroutine(Wait());
	counter = 3;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level04(){

	StartCoroutine(Wait());
	counter = 4;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level05(){

	StartCoroutine(Wait());
	counter = 5;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level06(){

	StartCoroutine(Wait());
	counter = 6;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level07(){
	
	StartCoroutine(Wait());
	counter = 7;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level08(){
	
	StartCoroutine(Wait());
	counter = 8;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level09(){
	
	StartCoroutine(Wait());
	counter = 9;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level10(){
	
	StartCoroutine(Wait());
	counter = 10;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level11(){

	StartCoroutine(Wait());
	counter = 11;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level12(){

	StartCoroutine(Wait());
	counter = 12;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level13(){
	
	StartCoroutine(Wait());
	counter = 13;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level14(){
	
	StartCoroutine(Wait());
	counter = 14;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level15(){

	StartCoroutine(Wait());
	counter = 15;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level16(){

	StartCoroutine(Wait());
	counter = 16;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level17(){
	
	StartCoroutine(Wait());
	counter = 17;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level18(){

	StartCoroutine(Wait());
	counter = 18;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level19(){
	
	StartCoroutine(Wait());
	counter = 19;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level20(){

	StartCoroutine(Wait());
	counter = 20;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level21(){
	
	StartCoroutine(Wait());
	counter = 21;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level22(){

	StartCoroutine(Wait());
	counter = 22;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level23(){

	StartCoroutine(Wait());
	counter = 23;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level24(){

	StartCoroutine(Wait());
	counter = 24;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level25(){

	StartCoroutine(Wait());
	counter = 25;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level26(){

	StartCoroutine(Wait());
	counter = 26;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level27(){

	StartCoroutine(Wait());
	counter = 27;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level28(){

	StartCoroutine(Wait());
	counter = 28;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	public void Level29(){

	StartCoroutine(Wait());
	counter = 29;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	/// <summary>
	/// Last handler; these buttons never set counter above 30.
	/// </summary>
	public void Level30(){

	StartCoroutine(Wait());
	counter = 30;
	audioSource.GetComponent<AudioSource>().PlayOneShot(click);

	}

	/// <summary>
	/// Yielding WaitForSeconds(0) defers the load until after the calling handler has finished,
	/// instead of loading inside the button callback.
	/// </summary>
	IEnumerator Wait()
	{
		yield return new WaitForSeconds(0);
		Application.LoadLevel("Control Selection");
	}

	
}
