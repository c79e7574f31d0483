/*
 * Runs one parking level in a Unity game. On Start it shows the car chosen by Store.count, applies
 * the saved steering mode and sound setting, and activates the level object chosen by
 * levelselection.counter. It then places the player at that level's start pose and begins a
 * countdown that ticks once per second. Each frame, Update drains a health bar image while four
 * static ParkPoint flags are all set and refills it otherwise; an empty bar completes the level,
 * unlocks a PlayerPrefs key, adds 200 coins and pauses the game. A crash flag from Accident or an
 * expired countdown blackens the car and, after a second, shows a watch-video panel;
 * Reset_Position then restarts the countdown and moves the car to a checkpoint chosen by
 * Watch_Video_To_Resume.count. The other public methods are UI handlers for scene loads, pausing,
 * ads and cycling the camera.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Parking : MonoBehaviour
{
    public static int chek;
    public GameObject car1;
    public GameObject car2;
    public GameObject car3;
    public GameObject car4;
    public GameObject car5;
    public GameObject car6;
    public GameObject car7;
    public GameObject car8;
    public GameObject car9;
    public GameObject car10;
    public GameObject car11;
    public GameObject car12;
    public GameObject Comp_panel;
  
    public GameObject fail_panel;

    public GameObject rcc_canvas;

    public GameObject pause_panel;

    public GameObject WatchVideoToResume;

    public GameObject Control_Panel;

    public GameObject lvl1;
    public GameObject lvl2;
    public GameObject lvl3;
    public GameObject lvl4;
    public GameObject lvl5;

    public GameObject lvl6;
    public GameObject lvl7;
    public GameObject lvl8;
    public GameObject lvl9;
    public GameObject lvl10;

    public GameObject lvl11;
    public GameObject lvl12;
    public GameObject lvl13;
    public GameObject lvl14;
    public GameObject lvl15;

    public GameObject lvl16;
    public GameObject lvl17;
    public GameObject lvl18;
    public GameObject lvl19;
    public GameObject lvl20;

    public GameObject lvl21;
    public GameObject lvl22;
    public GameObject lvl23;
    public GameObject lvl24;
    public GameObject lvl25;

    public GameObject lvl26;
    public GameObject lvl27;
    public GameObject lvl28;
    public GameObject lvl29;
    public GameObject lvl30;

    /// <summary>
    /// Its fillAmount is the parking progress bar. Update lowers it by 0.008 per frame while parked
    /// and raises it otherwise, and Image clamps fillAmount to 0..1, so the bar cannot drift past
    /// either end.
    /// </summary>
    public Image health;
    /// <summary>
    /// Root object found by the playerCar tag. Start places it, the park and failure blocks freeze
    /// its Rigidbody, and Reset_Position moves it to a checkpoint and frees it again.
    /// </summary>
    GameObject player;


    /// <summary>
    /// Checkpoint objects looked up once at the end of Start. Reset_Position copies position and
    /// rotation from one of them.
    /// </summary>
    GameObject Check1;
  GameObject Check2;
  GameObject Check3;
    int cam;

    int cam_car;

    int cam_car1;

    int saveCoins, Coins;

    public GameObject maincam;
    public GameObject cam1;
    public GameObject cam2;
    public GameObject cam3;
    public GameObject health_bar;
    public Text cointxt;
    public GameObject cam2_1;
    public GameObject cam2_2;
    public GameObject cam2_3;

    /// <summary>
    /// Starting seconds of the current level, set in Start. It is only handed to LevelTimeDisplay,
    /// which counts down its own copy.
    /// </summary>
    int timer;
    public Text TimeDisplay;
    public Text Num;
    /// <summary>
    /// Set by LevelTimeDisplay when its count reaches zero and cleared only by Reset_Position.
    /// </summary>
    bool TimeOver;

    public GameObject cam3_1;
    public GameObject cam3_2;
    public GameObject cam3_3;

    public GameObject Envioment;

    public GameObject video_Unavailable;
    public GameObject video_available;

    public GameObject garage;

    /// <summary>
    /// Object tagged Player whose Renderer is darkened on failure. Update looks it up again every
    /// frame.
    /// </summary>
    GameObject Body;
    public AudioSource Sound_Player;

    public Material Car1Material;
    public Material Car2Material;
    public Material Car3Material;
    public Material Car4Material;
    public Material Car5Material;
    public Material Car6Material;
    public Material Car7Material;
    public Material Car8Material;
    public Material Car9Material;
    public Material Car10Material;
    public Material Car11Material;
    public Material Car12Material;
    Material CarMaterialSave;
    /// <summary>
    /// Keeps the level's full starting seconds so Reset_Position can restart the countdown at full
    /// length, not from where it stopped.
    /// </summary>
    int savetime;
    /// <summary>
    /// The failure block sets both check and failcheck, and Reset_Position clears both; while
    /// either is true, a timeout cannot trigger the failure block again.
    /// </summary>
    bool check;
    bool failcheck;
    /// <summary>
    /// The three camera objects are found by tag in Start while they are still active and are kept
    /// here, because a tag lookup cannot find them again once Camera has deactivated them.
    /// </summary>
    GameObject camRcc;
    GameObject cam_1;
    GameObject cam_2;
    /// <summary>
    /// Assigned in Start, not Awake, so Instance does not refer to this component until its Start
    /// has run.
    /// </summary>
    static Parking instance;

    public static Parking Instance
    {
        get
        {
            return instance;
        }
    }
    /// <summary>
    /// Awake runs before any Start in the scene, so the garage and environment are active before
    /// Start's tag lookups search for objects.
    /// </summary>
    void Awake()
    {
        garage.SetActive(true);
        Envioment.SetActive(true);
    }

    /// <summary>
    /// Swaps the pause panel for the control-choice panel; each of the three control handlers below
    /// swaps them back.
    /// </summary>
    public void Control()
    {
        Control_Panel.SetActive(true);
        pause_panel.SetActive(false);
    }
    /// <summary>
    /// Each control handler applies its choice to RCC_Settings at once and stores a string that
    /// Start compares on the next scene load, so the stored strings must stay identical to the ones
    /// Start tests. Button mode is the case where both RCC steering flags are false.
    /// </summary>
    public void Butten_Control()
    {
        PlayerPrefs.SetString("Control", "Buton");
        RCC_Settings.instance.useAccelerometerForSteering = false;

        RCC_Settings.instance.useSteeringWheelForSteering = false;

        Control_Panel.SetActive(false);
        pause_panel.SetActive(true);
    }
    public void Steer_Control()
    {
        PlayerPrefs.SetString("Control", "Stering");
        RCC_Settings.instance.useAccelerometerForSteering = false;
        RCC_Settings.instance.useSteeringWheelForSteering = true;

        Control_Panel.SetActive(false);
        pause_panel.SetActive(true);
    }
    public void Tilt_Control()
    {
        PlayerPrefs.SetString("Control", "tilt");
        RCC_Settings.instance.useAccelerometerForSteering = true;
        RCC_Settings.instance.useSteeringWheelForSteering = false;

        Control_Panel.SetActive(false);
        pause_panel.SetActive(true);
    }
    /// <summary>
    /// Order matters here. The player and camera lookups must run while those objects are active,
    /// and the checkpoint lookups come after the level object is turned on, because tag lookups
    /// only see active objects.
    /// </summary>
    void Start()
    {


        print(levelselection.counter);

        failcheck = false;
        instance = this;

        Time.timeScale = 1;
        // Store.count from 1 to 12 selects which car is shown. CarMaterialSave keeps the material
        // that Reset_Position puts back on the body after a crash.
        if (Store.count == 1)
        {
            car1.SetActive(true);
            CarMaterialSave = Car1Material;
        }
        if (Store.count == 2)
        {
            car2.SetActive(true);
            CarMaterialSave = Car2Material;
        }
        if (Store.count == 3)
        {
            car3.SetActive(true);
            CarMaterialSave = Car3Material;
        }
        if (Store.count == 4)
        {
            car4.SetActive(true);
            CarMaterialSave = Car4Material;
        }
        if (Store.count == 5)
        {
            car5.SetActive(true);
            CarMaterialSave = Car5Material;
        }
        if (Store.count == 6)
        {
            car6.SetActive(true);
            CarMaterialSave = Car6Material;
        }
        if (Store.count == 7)
        {
            car7.SetActive(true);
            CarMaterialSave = Car7Material;
        }
        if (Store.count == 8)
        {
            car8.SetActive(true);
            CarMaterialSave = Car8Material;
        }
        if (Store.count == 9)
        {
            car9.SetActive(true);
            CarMaterialSave = Car9Material;
        }
        if (Store.count == 9)
        {
            car9.SetActive(true);
            CarMaterialSave = Car9Material;
        }
        if (Store.count == 10)
        {
            car10.SetActive(true);
            CarMaterialSave = Car10Material;
        }
        if (Store.count == 11)
        {
            car11.SetActive(true);
            CarMaterialSave = Car11Material;
        }
        if (Store.count == 12)
        {
            car12.SetActive(true);
            CarMaterialSave = Car12Material;
        }
        // If no control mode was ever stored, GetString returns an empty string, none of the three
        // tests match, and RCC_Settings keeps whatever values it already had.
        if (PlayerPrefs.GetString("Control") == "Buton")
        {
            RCC_Settings.instance.useAccelerometerForSteering = false;

            RCC_Settings.instance.useSteeringWheelForSteering = false;
        }
        if (PlayerPrefs.GetString("Control") == "Stering")
            {
            RCC_Settings.instance.useAccelerometerForSteering = false;
            RCC_Settings.instance.useSteeringWheelForSteering = true;
        }
        if (PlayerPrefs.GetString("Control") == "tilt")
        {
            RCC_Settings.instance.useAccelerometerForSteering = true;
            RCC_Settings.instance.useSteeringWheelForSteering = false;
        }

        // The Sound key defaults to 1 when missing, so music plays on a first run.
        if (PlayerPrefs.GetInt("Sound", 1) == 0)
        {
            Sound_Player.Stop();
        }
        if (PlayerPrefs.GetInt("Sound", 1) == 1)
        {
            Sound_Player.Play();
        }
        // Each of these tags must be on an active object at this point, since lookups skip
        // inactive objects and cam_1 and cam_2 are deactivated just below.
        player = GameObject.FindGameObjectWithTag("playerCar");
        Body = GameObject.FindGameObjectWithTag("Player");
        camRcc = GameObject.FindWithTag("rcc_cam");
        cam_1 = GameObject.FindWithTag("cam_1");
        cam_2 = GameObject.FindWithTag("cam_2");
        cam_1.SetActive(false);
        cam_2.SetActive(false);
        camRcc.SetActive(true);
        // levelselection.counter picks the level. Each value from 1 to 30 activates one lvl
        // object, sets the start position and rotation, and chooses the countdown length. A value
        // outside 1..30 matches no block and leaves timer at 0, so LevelTimeDisplay sets TimeOver
        // at once.
        if (levelselection.counter == 1)
        {

            lvl1.SetActive(true);
			Debug.Log (levelselection.counter);
            player.transform.position = new Vector3(301.59f, 54.134f, -45.01f);
            player.transform.rotation = Quaternion.Euler(0, 00, 00);
            // With 61, LevelTimeDisplay decrements before its first display, so the clock first
            // shows 01:00 and reads 00:00 sixty seconds later. TimeOver is set one second after
            // that.
            timer = 61;

        }
        if (levelselection.counter == 2)
        {

            lvl2.SetActive(true);
            player.transform.position = new Vector3(301.59f, 54.134f, -45.01f);
            player.transform.rotation = Quaternion.Euler(00, -90, 00);
            timer = 91;
            savetime = timer;
        }
        if (levelselection.counter == 3)
        {

            lvl3.SetActive(true);
            player.transform.position = new Vector3(299.57f, 54.134f, -44.13f);
            player.transform.rotation = Quaternion.Euler(0, 0, 00);
            timer = 81;
            savetime = timer;

        }
      

        if (levelselection.counter == 4)
        {

            lvl4.SetActive(true);

            player.transform.position = new Vector3(301.22f, 54.113f, -44.13f);
            player.transform.rotation = Quaternion.Euler(0, 0, 00);
            timer = 91;
            savetime = timer;
        }
        if (levelselection.counter == 5)
        {

            lvl5.SetActive(true);

            player.transform.position = new Vector3(301.01f, 54.08f, -45.39f);
            player.transform.rotation = Quaternion.Euler(0, 0, 00);
            timer = 91;
            savetime = timer;
        }
        if (levelselection.counter == 6)
        {
            lvl6.SetActive(true);

            player.transform.position = new Vector3(433.78f, 54.02f, 69.18f);
            player.transform.rotation = Quaternion.Euler(00, 270, 00);
            timer = 99;
            savetime = timer;
        }
        if (levelselection.counter == 7)
        {
            lvl7.SetActive(true);
            player.transform.position = new Vector3(432.9f, 54.4f, 69.36f);
            player.transform.rotation = Quaternion.Euler(0, 270, 0);
            timer = 91;
            savetime = timer;
        }
        if (levelselection.counter == 8)
        {
            lvl8.SetActive(true);

            player.transform.position = new Vector3(436, 54, 73.8f);
            player.transform.rotation = Quaternion.Euler(0, 270, 0);
            timer = 95;
            savetime = timer;
        }
        if (levelselection.counter == 9)
        {
            lvl9.SetActive(true);

            player.transform.position = new Vector3(339.19f, 54.14f, -99.06f);
            player.transform.rotation = Quaternion.Euler(0, 270, 0);
            timer = 101;
            savetime = timer;
        }
        if (levelselection.counter == 10)
        {

            lvl10.SetActive(true);
            player.transform.position = new Vector3(422.13f, 54.09f, -80.02f);
            player.transform.rotation = Quaternion.Euler(00, 90.004f, 0);
            timer = 121;
            savetime = timer;

        }
        if (levelselection.counter == 11)
        {
			Debug.Log ("I am 11");
            lvl11.SetActive(true);
            player.transform.position = new Vector3(404.43f, 54.06f, 78.86f);
            player.transform.rotation = Quaternion.Euler(0, 270, 0);
            timer = 61;


        }
        if (levelselection.counter == 12)
        {
            lvl12.SetActive(true);
            player.transform.position = new Vector3(250.5f, 54.06f, -78.56f);
            player.transform.rotation = Quaternion.Euler(0, 270, 0);
            timer = 61;
        }
        if (levelselection.counter == 13)
        {
            lvl13.SetActive(true);
            player.transform.position = new Vector3(297.63f, 54.06f, 174.33f);
            player.transform.rotation = Quaternion.Euler(0, 90, 0);
            timer = 81;
        }
        if (levelselection.counter == 14)
        {
            lvl14.SetActive(true);

            player.transform.position = new Vector3(433.53f, 54.06f, 70.06f);
            player.transform.rotation = Quaternion.Euler(0, 270, 0);
            timer = 101;
        }
        if (levelselection.counter == 15)
        {
            lvl15.SetActive(true);
            player.transform.position = new Vector3(273.37f, 54.06f, 169.85f);
            player.transform.rotation = Quaternion.Euler(0, 270, 0);
            timer = 101;
        }
        if (levelselection.counter == 16)
        {
            lvl16.SetActive(true);
            player.transform.position = new Vector3(304.43f, 54.06f, -44.26f);
            player.transform.rotation = Quaternion.Euler(00, 0, 0);
            timer = 101;
        }
        if (levelselection.counter == 17)
        {
            lvl17.SetActive(true);

            player.transform.position = new Vector3(403.3f, 54.06f, 78.78f);
            player.transform.rotation = Quaternion.Euler(0, 270, 0);
            timer = 107;
        }

        if (levelselection.counter == 18)
        {
            lvl18.SetActive(true);
            player.transform.position = new Vector3(228.88f, 54.06f, -11.66f);
            player.transform.rotation = Quaternion.Euler(0, 270, 0);
            timer = 111;
        }
        if (levelselection.counter == 19)
        {
            lvl19.SetActive(true);
            player.transform.position = new Vector3(313.8f, 54.06f, 74.3f);
            player.transform.rotation = Quaternion.Euler(0, 90, 0);
            timer = 121;
        }
        if (levelselection.counter == 20)
        {
            lvl20.SetActive(true);
            player.transform.position = new Vector3(457.7f, 54.06f, -22.57f);
            player.transform.rotation = Quaternion.Euler(0, 270, 0);
            timer = 121;
        }
        if (levelselection.counter == 21)
        {
            lvl21.SetActive(true);
            player.transform.position = new Vector3(1863.08f, 1258.69f, 1317.45f);
            player.transform.rotation = Quaternion.Euler(0, 0, 0);
            timer = 121;
        }
        if (levelselection.counter == 22)
        {
            lvl22.SetActive(true);
            player.transform.position = new Vector3(1849.86f, 1266.19f, 1335.71f);
            player.transform.rotation = Quaternion.Euler(0, 00, 0);
            timer = 121;
        }
        if (levelselection.counter == 23)
        {
            lvl23.SetActive(true);
            player.transform.position = new Vector3(1849.68f, 1258.73f, 1296.77f);
            player.transform.rotation = Quaternion.Euler(0, 00, 0);
            timer = 121;
        }
        if (levelselection.counter == 24)
        {
            lvl24.SetActive(true);
            player.transform.position = new Vector3(1840.61f, 1258.73f, 1296.94f);
            player.transform.rotation = Quaternion.Euler(0, 00, 0);
            timer = 121;
        }
        if (levelselection.counter == 25)
        {
            lvl25.SetActive(true);
            player.transform.position = new Vector3(1840.61f, 1258.73f, 1296.94f);
            player.transform.rotation = Quaternion.Euler(0, 00, 0);
            timer = 121;
        }
        if (levelselection.counter == 26)
        {
            lvl26.SetActive(true);
            player.transform.position = new Vector3(1819.4f, 1258.73f, 1335.39f);
            player.transform.rotation = Quaternion.Euler(0, 180, 0);
            timer = 121;
        }
        if (levelselection.counter == 27)
        {
            lvl27.SetActive(true);
            player.transform.position = new Vector3(1802.42f, 1258.73f, 1335.02f);
            player.transform.rotation = Quaternion.Euler(0, 180, 0);
            timer = 121;
        }
        if (levelselection.counter == 28)
        {
            lvl28.SetActive(true);
            player.transform.position = new Vector3(1863.44f, 1258.73f, 1335.1f);
            player.transform.rotation = Quaternion.Euler(0, 180, 0);
            timer = 121;
        }
        if (levelselection.counter == 29)
        {
            lvl29.SetActive(true);
            player.transform.position = new Vector3(1848.33f, 1266.24f, 1316.46f);
            player.transform.rotation = Quaternion.Euler(0, 90, 0);
            timer = 121;
        }
        if (levelselection.counter == 30)
        {
            lvl30.SetActive(true);
            player.transform.position = new Vector3(1863.05f, 1258.74f, 1297.39f);
            player.transform.rotation = Quaternion.Euler(0, 00, 0);
            timer = 121;
        }
        // Taken after all the level blocks, so every level gets a restart length, including the
        // levels whose block does not set savetime itself.
        savetime = timer;
        // time is an int passed by value, so the coroutine counts down its own copy of the level's
        // starting seconds. Reset_Position starts it again from savetime.
        StartCoroutine(LevelTimeDisplay(timer));
        // Reset_Position reads these for counts 1 to 3, so a level that uses a count needs an
        // active object with the matching tag at this moment.
        Check1 = GameObject.FindGameObjectWithTag("Check1");
        Check2 = GameObject.FindGameObjectWithTag("Check2");
        Check3 = GameObject.FindGameObjectWithTag("Check3");
    }

    /// <summary>
    /// Update runs every frame whatever Time.timeScale is. The bar keeps moving and the checks
    /// below keep running even under the tiny time scales that pause, Complete and Wait set.
    /// </summary>
    void Update()
    {
        Body = GameObject.FindGameObjectWithTag("Player");
        // The click handlers use audioSource, which is assigned only here. A button press
        // therefore needs at least one earlier Update that found an active object named "Click".
        audioSource = GameObject.Find("Click");
        // The bar moves 0.008 per frame, so its speed depends on frame rate. From full, 125
        // consecutive parked frames empty it, about two seconds at 60 fps, and leaving any zone
        // part way refills it at the same rate. Making the Rigidbody kinematic holds the car still
        // once all four flags are set.
        if (ParkPoint.entered == true && ParkPoint1.entered == true && ParkPoint2.entered == true && ParkPoint3.entered == true)
        {
            
            print("park");
            health_bar.SetActive(true);
            health.fillAmount -= 0.008f;
            player.GetComponent<Rigidbody>().isKinematic = true;

        }
        else
        {

            health.fillAmount += 0.008f;
        }
        // Clearing the four ParkPoint flags stops this block from repeating every frame. On the
        // next frame the else branch lifts fillAmount to 0.008, which is above the threshold.
        if (health.fillAmount <= 0)
        {



            Comp_panel.SetActive(true);
            rcc_canvas.SetActive(false);
            ParkPoint.entered = false;
            ParkPoint1.entered = false;
            ParkPoint2.entered = false;
            ParkPoint3.entered = false;
			Debug.Log (levelselection.counter);

            // Marks the level just played under the key lvl plus its number; for example, counter
            // 7 writes lvl7 = 1.
            if (levelselection.counter == 1)
            {

                PlayerPrefs.SetInt("lvl1", 1);
            }
            if (levelselection.counter == 2)
            {

                PlayerPrefs.SetInt("lvl2", 1);
            }
            if (levelselection.counter == 3)
            {

                PlayerPrefs.SetInt("lvl3", 1);
            }
            if (levelselection.counter == 4)
            {

                PlayerPrefs.SetInt("lvl4", 1);
            }
            if (levelselection.counter == 5)
            {

                PlayerPrefs.SetInt("lvl5", 1);
            }
            if (levelselection.counter == 6)
            {

                PlayerPrefs.SetInt("lvl6", 1);
            }
            if (levelselection.counter == 7)
            {

                PlayerPrefs.SetInt("lvl7", 1);
            }
            if (levelselection.counter == 8)
            {

                PlayerPrefs.SetInt("lvl8", 1);
            }
            if (levelselection.counter == 9)
            {

                PlayerPrefs.SetInt("lvl9", 1);
            }
            if (levelselection.counter == 10)
            {

                PlayerPrefs.SetInt("lvl10", 1);
            }
            if (levelselection.counter == 11)
            {

                PlayerPrefs.SetInt("lvl11", 1);
            }
            if (levelselection.counter == 12)
            {

                PlayerPrefs.SetInt("lvl12", 1);
            }
            if (levelselection.counter == 13)
            {

                PlayerPrefs.SetInt("lvl13", 1);
            }
            if (levelselection.counter == 14)
            {

                PlayerPrefs.SetInt("lvl14", 1);
            }
            if (levelselection.counter == 15)
            {

                PlayerPrefs.SetInt("lvl15", 1);
            }
            if (levelselection.counter == 16)
            {

                PlayerPrefs.SetInt("lvl16", 1);
            }
            if (levelselection.counter == 17)
            {

                PlayerPrefs.SetInt("lvl17", 1);
            }
            if (levelselection.counter == 18)
            {

                PlayerPrefs.SetInt("lvl18", 1);
            }
            if (levelselection.counter == 19)
            {

                PlayerPrefs.SetInt("lvl19", 1);
            }
            if (levelselection.counter == 20)
            {

                PlayerPrefs.SetInt("lvl20", 1);
            }
            if (levelselection.counter == 21)
            {

                PlayerPrefs.SetInt("lvl21", 1);
            }
            if (levelselection.counter == 22)
            {

                PlayerPrefs.SetInt("lvl22", 1);
            }
            if (levelselection.counter == 23)
            {

                PlayerPrefs.SetInt("lvl23", 1);
            }
            if (levelselection.counter == 24)
            {

                PlayerPrefs.SetInt("lvl24", 1);
            }
            if (levelselection.counter == 25)
            {

                PlayerPrefs.SetInt("lvl25", 1);
            }
            if (levelselection.counter == 26)
            {

                PlayerPrefs.SetInt("lvl26", 1);
            }
            if (levelselection.counter == 27)
            {

                PlayerPrefs.SetInt("lvl27", 1);
            }
            if (levelselection.counter == 28)
            {

                PlayerPrefs.SetInt("lvl28", 1);
            }
            if (levelselection.counter == 29)
            {

                PlayerPrefs.SetInt("lvl29", 1);
            }
            if (levelselection.counter == 30)
            {

                PlayerPrefs.SetInt("lvl30", 1);
            }
            // Adds a flat 200 to the stored total, so 350 becomes 550. A missing key reads as 0,
            // so a first win stores 200.
            int coins = PlayerPrefs.GetInt("Totalcoin");
            coins = coins + 200;
            cointxt.text = coins.ToString();
            PlayerPrefs.SetInt("Totalcoin", coins);
            // Complete pauses audio, slows time and shows ads, while Update keeps running in the
            // frames that follow.
            StartCoroutine(Complete());

        }
        // A crash is consumed by clearing Accident.acdint. A timeout counts only while check and
        // failcheck are false. Start and Reset_Position clear failcheck, so a timeout can reach
        // this block once per try.
        if (Accident.acdint == true || (TimeOver == true && check == false&& failcheck == false))
            {

            // Renderer.material gives this renderer its own material instance, so turning it black
            // leaves the shared car material untouched; Reset_Position later assigns the saved
            // material back.
            Body.GetComponent<Renderer>().material.color = Color.black;

            player.GetComponent<Rigidbody>().isKinematic = true;
            // Wait uses scaled time. Time.timeScale is normally 1 at this point, so the
            // watch-video panel appears about one real second later.
            StartCoroutine(Wait());

            Accident.acdint = false;
            check = true;
            failcheck = true;
        }
    }

    /// <summary>
    /// Loads the Store scene by name, so that scene must be in the build's scene list.
    /// </summary>
    public void Stores()

    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("Store");
    }
    /// <summary>
    /// Returns to the selection scene for the block of ten that holds the current level. If counter
    /// is outside 1..30, no scene loads, but audio is still unpaused.
    /// </summary>
    public void Level()

    {
        AudioListener.pause = false;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        if(levelselection.counter >= 1 && levelselection.counter<=10)
        {
            Application.LoadLevel("Level Selection");
        }
        if (levelselection.counter >= 11 && levelselection.counter <= 20)
        {
            Application.LoadLevel("Level Selection 1");
        }
        if (levelselection.counter >= 21 && levelselection.counter <= 30)
        {
            Application.LoadLevel("Level Selection 2");
        }
    }
    /// <summary>
    /// Reloads the current scene, so Start runs again with the same levelselection.counter and
    /// every instance field starts fresh.
    /// </summary>
    public void Replay()

    {
        AudioListener.pause = false;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel(Application.loadedLevel);

    }
    /// <summary>
    /// Advances within a block of ten and reloads this scene so Start reads the new counter. The
    /// last level of a block (10, 20 or 30) goes to Mode selection instead of crossing into the
    /// next block. For example, 14 becomes 15 and the scene reloads, while 20 leaves the counter
    /// unchanged.
    /// </summary>
    public void Next()
    {
        AudioListener.pause = false;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        if (levelselection.counter >= 1 && levelselection.counter <= 10)
        {
            if (levelselection.counter == 10)
            {
                Application.LoadLevel("Mode selection");
            }
            else
            {
                levelselection.counter++;

                Application.LoadLevel(Application.loadedLevel);
            }
      }
       else if (levelselection.counter >= 11 && levelselection.counter <= 20)
        {
            if (levelselection.counter == 20)
            {
                Application.LoadLevel("Mode selection");
            }
            else
            {
                levelselection.counter++;
              
                Application.LoadLevel(Application.loadedLevel);
            }
        }

        
        else if (levelselection.counter >= 21 && levelselection.counter <= 30)
        {
            if (levelselection.counter == 30)
            {
                Application.LoadLevel("Mode selection");
            }
            else
            {
                levelselection.counter++;
                
                Application.LoadLevel(Application.loadedLevel);
            }
        }

    }
   
    /// <summary>
    /// Loads the scene named Loading after unpausing the audio that Complete may have paused.
    /// </summary>
    public void Home()

    {
        AudioListener.pause = false;
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("Loading");

    }

    /// <summary>
    /// Opens the store page through the platform's URL handler and does not change scene.
    /// </summary>
    public void Rate()

    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
    }
    /// <summary>
    /// A timeScale of 0.0001 makes scaled waits crawl instead of stopping: one countdown second
    /// takes 10,000 real seconds. Update still runs, so the park bar keeps moving while paused.
    /// </summary>
    public void pause()

    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click); 
        pause_panel.SetActive(true);
        rcc_canvas.SetActive(false);

        Time.timeScale = 0.0001f;
        AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
        AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
    }
 
    /// <summary>
    /// Restores normal time and swaps the panels back in the reverse of pause.
    /// </summary>
    public void Resume()
    {
        pause_panel.SetActive(false);
        rcc_canvas.SetActive(true);

        Time.timeScale = 1f;
        AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
    }
  
    /// <summary>
    /// Cycles from the RCC camera to cam_1, then to cam_2, then back to the RCC camera, judged by
    /// which one is active now. If none is active, no branch runs and nothing changes.
    /// </summary>
    public void Camera()

    { audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        if (camRcc.activeInHierarchy == true)
        {
            camRcc.SetActive(false);
            cam_1.SetActive(true);
            cam_2.SetActive(false);
        }
        else if (cam_1.activeInHierarchy == true)
        {
            camRcc.SetActive(false);
            cam_1.SetActive(false);
            cam_2.SetActive(true);
        }
        else if (cam_2.activeInHierarchy == true)
        {
            camRcc.SetActive(true);
            cam_1.SetActive(false);
            cam_2.SetActive(false);
        }



    }
    /// <summary>
    /// WaitForSeconds(0) still yields, so the rest of Complete runs on a later frame, after Update
    /// has finished the frame in which the bar emptied.
    /// </summary>
    IEnumerator Complete()
    {
        yield return new WaitForSeconds(0f);

        // Pauses every AudioListener-driven sound, not only this scene's music. Next, Replay, Home
        // and Level clear it; the Store's Start does too.
        AudioListener.pause = true;
        Comp_panel.SetActive(true);
        Time.timeScale = 0.00001f;
        AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);

        AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
        AdsManager.Instance.ShowAdmobSmallBannerTopRight();
    }

    /// <summary>
    /// Counts down one scaled second per step and writes MM:SS. minute starts at time / 60 and
    /// drops by one each time the seconds part wraps to 59. For 121: minute is 2 and 120 shows
    /// 02:00; at 119 the seconds part is 59, so minute becomes 1 and it shows 01:59; 60 shows
    /// 01:00; at 59 minute drops to 0 and it shows 00:59. The minute always gets a leading 0.
    /// </summary>
    public IEnumerator LevelTimeDisplay(int time)
    {
        int minute = time / 60;
        while (time > 0)
        {
            time -= 1;
            if (time % 60 == 59)
            {
                minute -= 1;
            }
            // time - (time / 60) * 60 is the seconds part, the same as time % 60. Values from 0 to
            // 9 get an extra leading 0, so 65 shows 01:05.
            if (time >= 60)
                if (time - ((time / 60) * 60) > 9)
                    TimeDisplay.text = "0" + minute.ToString() + ":" + (time - ((time / 60) * 60)).ToString();

                else TimeDisplay.text = "0" + minute.ToString() + ":0" + (time - ((time / 60) * 60)).ToString();
            else
                if (time > 9)
                TimeDisplay.text = "0" + minute.ToString() + ":" + time.ToString();
            else TimeDisplay.text = "0" + minute.ToString() + ":0" + time.ToString();
            yield return new WaitForSeconds(1);
        }
        // Reached only when a count finishes. StopAllCoroutines in Reset_Position ends an old
        // countdown before this point, so that countdown never sets TimeOver.
        TimeDisplay.text = "00:00";
        TimeOver = true;
    }
    /// <summary>
    /// Started only by the failure block in Update. After one scaled second it nearly freezes time
    /// and replaces the driving UI with the watch-video panel.
    /// </summary>
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1f);
        Time.timeScale = 0.0000001f;
        
        fail_panel.SetActive(false);
        rcc_canvas.SetActive(false);
        WatchVideoToResume.SetActive(true);
    }
    IEnumerator watch()
    {

        yield return new WaitForSeconds(.5f);
    }
    /// <summary>
    /// Shows the same level-complete interstitial and both small banners as Complete, without
    /// pausing time or audio.
    /// </summary>
    public void add()
    {

        AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);

        AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
        AdsManager.Instance.ShowAdmobSmallBannerTopRight();
    }
    /// <summary>
    /// Changes no state of its own; it only asks AdsManager for a rewarded video.
    /// </summary>
    public void Watchvideo()
    {

        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

        AdsManager.Instance.Vunglerewarded2();
    }
    /// <summary>
    /// Swaps the available-video panel for the unavailable one.
    /// </summary>
    public void VideoUnavwailable()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        video_Unavailable.SetActive(true);
        video_available.SetActive(false);
    }
 
    /// <summary>
    /// Restarts the current try after a failure. StopAllCoroutines comes before the new countdown
    /// so the old LevelTimeDisplay cannot set TimeOver later, and it also cancels a pending Wait or
    /// Complete. The timer returns to savetime, the full level length, not the time that was left.
    /// </summary>
    public void Reset_Position()
    {
        Accident.count = 0;
        timer = savetime;
        check = false;
        TimeOver = false;
        failcheck = false;
        StopAllCoroutines();
        StartCoroutine(LevelTimeDisplay(timer));

        Body.GetComponent<Renderer>().material = CarMaterialSave;
        // Watch_Video_To_Resume.count values 1 to 3 pick a checkpoint; any other value calls
        // Replay, which reloads the scene.
        if (Watch_Video_To_Resume.count == 1)
        {
			Debug.Log ("0000");
            player.transform.position = Check1.transform.position;
            player.transform.rotation = Check1.transform.rotation;
        }
        else if (Watch_Video_To_Resume.count == 2)
        {
            player.transform.position = Check2.transform.position;
            player.transform.rotation = Check2.transform.rotation;
        }
        else if (Watch_Video_To_Resume.count == 3)
        {
            player.transform.position = Check3.transform.position;
            player.transform.rotation = Check3.transform.rotation;
        }
        else
        {
            Replay();
        }
        Car1Material = CarMaterialSave;
        Time.timeScale = 1f;
        WatchVideoToResume.SetActive(false);
        fail_panel.SetActive(false);
        rcc_canvas.SetActive(true);
        // Undoes the kinematic lock set by the park or failure block so the car can drive again.
        player.GetComponent<Rigidbody>().isKinematic = false;
     
    }
   /// <summary>
   /// Clip that the UI handlers with a click sound play as a one-shot through audioSource.
   /// </summary>
   public AudioClip click;
    GameObject audioSource;


}
