/*
 * Runs a car store screen that shows one of twelve cars at a time, lets the player browse with
 * left and right buttons, buy locked cars with saved coins, and pick an unlocked car before moving
 * on. The static counter holds the car on show, and Update reads it every frame to turn that car's
 * model, companion object and colour selector on and everything else off. Update also reads each
 * car's "T" unlock flag from PlayerPrefs to choose between the locked view and the unlocked view,
 * and it records the last unlocked car in count. Purchase spends "Totalcoin" and writes the flag,
 * Update shows the result on the next frame, and Select saves count as "Car" before loading the
 * next scene. The button handlers play their click through an AudioSource that Update looks up
 * each frame, so they rely on at least one Update having run.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// Keeps no list of cars: each car has its own inspector field, its own counter branch in Update
/// and its own price in Purchase, so adding or removing a car means changing all three places
/// together.
/// </summary>
public class Store : MonoBehaviour {

    /// <summary>
    /// Car models, one per store slot; Update activates only the one matching counter, and every
    /// branch touches all twelve, so none of them may be left unassigned.
    /// </summary>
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
    /// <summary>
    /// Shared UI pieces that Update turns on and off for the current car: the buy button, the
    /// unlocked and locked markers, the browse arrows and the car-1 marker.
    /// </summary>
    public GameObject purchase;
    public GameObject Unlocked;
    public GameObject locked;
    public GameObject left;
    public GameObject right;
    /// <summary>
    /// Companion objects shown and hidden together with the car of the same number, so the pair is
    /// always visible or hidden as one.
    /// </summary>
    public GameObject car1_acr;
    public GameObject car2_acr;
    public GameObject car3_acr;
    public GameObject car4_acr;
    public GameObject car5_acr;
    public GameObject car6_acr;
    public GameObject car7_acr;
    public GameObject car8_acr;
    public GameObject car9_acr;
    public GameObject car10_acr;
    public GameObject car11_acr;
    public GameObject car12_acr;
    /// <summary>
    /// Panels for choosing a car, for reporting too few coins, for a purchase that went through,
    /// and the marker shown only on car 1; lowbal and p_thnk are timed by the two coroutines.
    /// </summary>
    public GameObject select;
    public GameObject lowbal;
    public GameObject p_thnk;
    public GameObject free;

    /// <summary>
    /// One colour selector per car; Update shows only the selector of the car on show, using the
    /// same counter value as the models.
    /// </summary>
    public GameObject Color_Selector_Car1;
    public GameObject Color_Selector_Car2;
    public GameObject Color_Selector_Car3;
    public GameObject Color_Selector_Car4;
    public GameObject Color_Selector_Car5;
    public GameObject Color_Selector_Car6;
    public GameObject Color_Selector_Car7;
    public GameObject Color_Selector_Car8;
    public GameObject Color_Selector_Car9;
    public GameObject Color_Selector_Car10;
    public GameObject Color_Selector_Car11;
    public GameObject Color_Selector_Car12;

    /// <summary>
    /// Index of the car on show, from 1 to 12; it is static, so it would keep its value across
    /// scene loads, which is why Start sets it back to 1.
    /// </summary>
    public static int counter = 0;
    /// <summary>
    /// Added to the saved coin total for display only; Purchase checks and spends "Totalcoin"
    /// alone, so this amount is never part of the balance a purchase can use.
    /// </summary>
    public static int reward1 = 0;
    public Text cointxt;
    /// <summary>
    /// Text that shows the price of a locked car; Update clears it to "" when the car is owned.
    /// </summary>
    public Text prize;
    public GameObject price;
    /// <summary>
    /// Coins on display, worked out again every frame from the saved total plus reward1, so a
    /// purchase shows up on the next frame without any extra refresh call.
    /// </summary>
    public static int coin = 0;
    /// <summary>
    /// Number of the last car seen in an unlocked state; it only changes when the car on show is
    /// owned, so browsing onto a locked car leaves it at the previous owned car, and Select saves
    /// whatever it holds.
    /// </summary>
    public static int count = 0;
    public AudioSource Sound_Player;

    /// <summary>
    /// Set in Start to the Store that started most recently; it stays null until some Store has run
    /// Start.
    /// </summary>
    private static Store instance;
    public AudioClip click;
    /// <summary>
    /// Filled in by Update from the scene object named "Click"; every button handler calls
    /// GetComponent on it, so that object must exist and carry an AudioSource.
    /// </summary>
    private GameObject audioSource;
    /// <summary>
    /// Read-only access to the static instance for other scripts; it returns null before Start has
    /// run.
    /// </summary>
    public static Store Instance
    {
        get
        {
            return instance;
        }
    }
    /// <summary>
    /// Sets up the scene once, before the first Update, so counter is already 1 when Update first
    /// builds the view.
    /// </summary>
    void Start()
    {
        instance = this;
        // Audio pause and time scale are global engine settings that outlast scene loads, so
        // clearing them here lets the store run with sound and time moving whatever state an
        // earlier screen left them in.
        AudioListener.pause = false;
        Time.timeScale = 1;
        // Always opens the store on car 1, the only car that Update treats as owned without
        // checking a flag.
        counter = 1;

        // A missing "Sound" key reads as 1, so music plays by default; any value other than 0 or 1
        // matches neither check and leaves Sound_Player as the scene set it up.
        if (PlayerPrefs.GetInt("Sound",1) == 0)
        {
            Sound_Player.Stop();
        }
        if (PlayerPrefs.GetInt("Sound",1) == 1)
        {
            Sound_Player.Play();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Looked up again every frame instead of once, so the handlers always use whichever
        // "Click" object is in the scene; if none is found this becomes null and the next button
        // press fails on GetComponent.
        audioSource = GameObject.Find("Click");
        // A missing "Totalcoin" key reads as 0, so a new player sees 0 plus reward1.
        coin = PlayerPrefs.GetInt("Totalcoin");
        coin += reward1;
        // Concatenation with "" only turns the number into the text shown, for example 1200 shows
        // as "1200".
        cointxt.text = "" + coin.ToString();

        // Car 1 branch: it is the free starting car, so it shows the unlocked view and the select
        // button without reading any flag, and it hides the left arrow because there is nothing
        // before it.
        if (counter == 1) {
            car1.SetActive(true);
            car1_acr.SetActive(true);

            car2.SetActive(false);
            car2_acr.SetActive(false);

            car3.SetActive(false);
            car3_acr.SetActive(false);

            car4.SetActive(false);
            car4_acr.SetActive(false);

            car5.SetActive(false);
            car5_acr.SetActive(false);

            car6.SetActive(false);
            car6_acr.SetActive(false);

            car7.SetActive(false);
            car7_acr.SetActive(false);

            car8.SetActive(false);
            car8_acr.SetActive(false);

            car9.SetActive(false);
            car9_acr.SetActive(false);

            car10.SetActive(false);
            car10_acr.SetActive(false);

            car11.SetActive(false);
            car11_acr.SetActive(false);

            car12.SetActive(false);
            car12_acr.SetActive(false);

            // The buy button stays off for car 1, so Purchase can only be pressed on cars 2 to 12,
            // which are the only counter values it handles.
            purchase.SetActive(false);
            left.SetActive(false);
            right.SetActive(true);
            free.SetActive(true);

            Unlocked.SetActive(true);
            locked.SetActive(false);
            select.SetActive(true);

            Color_Selector_Car1.SetActive(true);
            Color_Selector_Car2.SetActive(false);
            Color_Selector_Car3.SetActive(false);
            Color_Selector_Car4.SetActive(false);
            Color_Selector_Car5.SetActive(false);
            Color_Selector_Car6.SetActive(false);
            Color_Selector_Car7.SetActive(false);
            Color_Selector_Car8.SetActive(false);
            Color_Selector_Car9.SetActive(false);
            Color_Selector_Car10.SetActive(false);
            Color_Selector_Car11.SetActive(false);
            Color_Selector_Car12.SetActive(false);

            // Because this runs every frame while car 1 is on show, opening the store and pressing
            // select at once still saves car 1.
            count = 1;
            // Car 1 has no price, so the price panel is hidden and the text cleared; other
            // branches set both again for their own car.
            price.SetActive(false);
            prize.text = "";
        }
        // Cars 2 to 12 follow one pattern: show this car's set, hide the others, show both arrows
        // (except the right arrow on car 12), turn on the buy button, then let the "T" flag decide
        // whether the buy button stays.
        if (counter == 2) {
            car1.SetActive(false);
            car1_acr.SetActive(false);
            
            car2.SetActive(true);
            car2_acr.SetActive(true);

            car3.SetActive(false);
            car3_acr.SetActive(false);

            car4.SetActive(false);
            car4_acr.SetActive(false);

            car5.SetActive(false);
            car5_acr.SetActive(false);

            car6.SetActive(false);
            car6_acr.SetActive(false);

            car7.SetActive(false);
            car7_acr.SetActive(false);

            car8.SetActive(false);
            car8_acr.SetActive(false);

            car9.SetActive(false);
            car9_acr.SetActive(false);

            car10.SetActive(false);
            car10_acr.SetActive(false);

            car11.SetActive(false);
            car11_acr.SetActive(false);

            car12.SetActive(false);
            car12_acr.SetActive(false);

            // Turned on first and then switched off again below if the car is owned, so the last
            // value set in the frame is what appears.
            purchase.SetActive(true);
            left.SetActive(true);
            right.SetActive(true);

            Color_Selector_Car1.SetActive(false);
            Color_Selector_Car2.SetActive(true);
            Color_Selector_Car3.SetActive(false);
            Color_Selector_Car4.SetActive(false);
            Color_Selector_Car5.SetActive(false);
            Color_Selector_Car6.SetActive(false);
            Color_Selector_Car7.SetActive(false);
            Color_Selector_Car8.SetActive(false);
            Color_Selector_Car9.SetActive(false);
            Color_Selector_Car10.SetActive(false);
            Color_Selector_Car11.SetActive(false);
            Color_Selector_Car12.SetActive(false);
            free.SetActive(false);

            // Only the exact value 1 counts as owned; a missing key reads as 0 and shows the
            // locked view, and Purchase is the only code here that writes 1.
            if (PlayerPrefs.GetInt("T2") == 1)
            {
                locked.SetActive(false);
                Unlocked.SetActive(true);
                purchase.SetActive(false);
                select.SetActive(true);
                price.SetActive(false);
                prize.text = "";
                // Recorded only in the owned branch, so Select can never save a car that this
                // store shows as locked.
                count = 2;
            }
            else
            {
                // Locked view: select is hidden and count is left alone, so pressing select
                // elsewhere still saves the last owned car.
                select.SetActive(false);
                locked.SetActive(true);
                Unlocked.SetActive(false);
                price.SetActive(true);
                // Prices rise by 500 per car starting from 1000 at car 2, so car n costs 1000 +
                // 500 × (n − 2); car 7, for example, is 1000 + 500 × 5 = 3500. The same amounts
                // appear as literals in Purchase and have to be changed in both places.
                prize.text = "1000";
            }
        }
        if(counter == 3)
        {
            car1.SetActive(false);
            car1_acr.SetActive(false);
            
            car2.SetActive(false);
            car2_acr.SetActive(false);

            car3.SetActive(true);
            car3_acr.SetActive(true);

            car4.SetActive(false);
            car4_acr.SetActive(false);

            car5.SetActive(false);
            car5_acr.SetActive(false);

            car6.SetActive(false);
            car6_acr.SetActive(false);

            car7.SetActive(false);
            car7_acr.SetActive(false);

            car8.SetActive(false);
            car8_acr.SetActive(false);

            car9.SetActive(false);
            car9_acr.SetActive(false);

            car10.SetActive(false);
            car10_acr.SetActive(false);

            car11.SetActive(false);
            car11_acr.SetActive(false);

            car12.SetActive(false);
            car12_acr.SetActive(false);

            purchase.SetActive(true);
            left.SetActive(true);
            right.SetActive(true);
            free.SetActive(false);

            Color_Selector_Car1.SetActive(false);
            Color_Selector_Car2.SetActive(false);
            Color_Selector_Car3.SetActive(true);
            Color_Selector_Car4.SetActive(false);
            Color_Selector_Car5.SetActive(false);
            Color_Selector_Car6.SetActive(false);
            Color_Selector_Car7.SetActive(false);
            Color_Selector_Car8.SetActive(false);
            Color_Selector_Car9.SetActive(false);
            Color_Selector_Car10.SetActive(false);
            Color_Selector_Car11.SetActive(false);
            Color_Selector_Car12.SetActive(false);

            if (PlayerPrefs.GetInt("T3") == 1)
            {
                locked.SetActive(false);
                Unlocked.SetActive(true);
                purchase.SetActive(false);
                select.SetActive(true);
                price.SetActive(false);
                prize.text = "";
                count = 3;
            }
            else
            {
                select.SetActive(false);
                locked.SetActive(true);
                Unlocked.SetActive(false);
                price.SetActive(true);
                // Car 3 costs 1000 + 500 × 1 = 1500, the same amount Purchase checks and takes for
                // counter 3.
                prize.text = "1500";
            }
        }
        if (counter == 4)
        {
            car1.SetActive(false);
            car1_acr.SetActive(false);
            
            car2.SetActive(false);
            car2_acr.SetActive(false);

            car3.SetActive(false);
            car3_acr.SetActive(false);

            car4.SetActive(true);
            car4_acr.SetActive(true);

            car5.SetActive(false);
            car5_acr.SetActive(false);

            car6.SetActive(false);
            car6_acr.SetActive(false);

            car7.SetActive(false);
            car7_acr.SetActive(false);

            car8.SetActive(false);
            car8_acr.SetActive(false);

            car9.SetActive(false);
            car9_acr.SetActive(false);

            car10.SetActive(false);
            car10_acr.SetActive(false);

            car11.SetActive(false);
            car11_acr.SetActive(false);

            car12.SetActive(false);
            car12_acr.SetActive(false);

            purchase.SetActive(true);
            left.SetActive(true);
            right.SetActive(true);
            free.SetActive(false);

            Color_Selector_Car1.SetActive(false);
            Color_Selector_Car2.SetActive(false);
            Color_Selector_Car3.SetActive(false);
            Color_Selector_Car4.SetActive(true);
            Color_Selector_Car5.SetActive(false);
            Color_Selector_Car6.SetActive(false);
            Color_Selector_Car7.SetActive(false);
            Color_Selector_Car8.SetActive(false);
            Color_Selector_Car9.SetActive(false);
            Color_Selector_Car10.SetActive(false);
            Color_Selector_Car11.SetActive(false);
            Color_Selector_Car12.SetActive(false);

            if (PlayerPrefs.GetInt("T4") == 1)
            {
                locked.SetActive(false);
                Unlocked.SetActive(true);
                purchase.SetActive(false);
                select.SetActive(true);
                price.SetActive(false);
                prize.text = "";
                count = 4;
            }
            else
            {
                select.SetActive(false);
                locked.SetActive(true);
                Unlocked.SetActive(false);
                price.SetActive(true);
                prize.text = "2000";
            }
        }
        if (counter == 5)
        {
            car1.SetActive(false);
            car1_acr.SetActive(false);
            
            car2.SetActive(false);
            car2_acr.SetActive(false);

            car3.SetActive(false);
            car3_acr.SetActive(false);

            car4.SetActive(false);
            car4_acr.SetActive(false);

            car5.SetActive(true);
            car5_acr.SetActive(true);

            car6.SetActive(false);
            car6_acr.SetActive(false);

            car7.SetActive(false);
            car7_acr.SetActive(false);

            car8.SetActive(false);
            car8_acr.SetActive(false);

            car9.SetActive(false);
            car9_acr.SetActive(false);

            car10.SetActive(false);
            car10_acr.SetActive(false);

            car11.SetActive(false);
            car11_acr.SetActive(false);

            car12.SetActive(false);
            car12_acr.SetActive(false);

            purchase.SetActive(true);
            left.SetActive(true);
            right.SetActive(true);
            free.SetActive(false);

            Color_Selector_Car1.SetActive(false);
            Color_Selector_Car2.SetActive(false);
            Color_Selector_Car3.SetActive(false);
            Color_Selector_Car4.SetActive(false);
            Color_Selector_Car5.SetActive(true);
            Color_Selector_Car6.SetActive(false);
            Color_Selector_Car7.SetActive(false);
            Color_Selector_Car8.SetActive(false);
            Color_Selector_Car9.SetActive(false);
            Color_Selector_Car10.SetActive(false);
            Color_Selector_Car11.SetActive(false);
            Color_Selector_Car12.SetActive(false);

            if (PlayerPrefs.GetInt("T5") == 1)
            {
                locked.SetActive(false);
                Unlocked.SetActive(true);
                purchase.SetActive(false);
                select.SetActive(true);
                price.SetActive(false);
                prize.text = "";
                count = 5;
            }
            else
            {
                select.SetActive(false);
                locked.SetActive(true);
                Unlocked.SetActive(false);
                price.SetActive(true);
                prize.text = "2500";
            }
        }
        if (counter == 6)
        {
            car1.SetActive(false);
            car1_acr.SetActive(false);
            
            car2.SetActive(false);
            car2_acr.SetActive(false);

            car3.SetActive(false);
            car3_acr.SetActive(false);

            car4.SetActive(false);
            car4_acr.SetActive(false);

            car5.SetActive(false);
            car5_acr.SetActive(false);

            car6.SetActive(true);
            car6_acr.SetActive(true);

            car7.SetActive(false);
            car7_acr.SetActive(false);

            car8.SetActive(false);
            car8_acr.SetActive(false);

            car9.SetActive(false);
            car9_acr.SetActive(false);

            car10.SetActive(false);
            car10_acr.SetActive(false);

            car11.SetActive(false);
            car11_acr.SetActive(false);

            car12.SetActive(false);
            car12_acr.SetActive(false);

            purchase.SetActive(true);
            left.SetActive(true);
            right.SetActive(true);
            free.SetActive(false);

            Color_Selector_Car1.SetActive(false);
            Color_Selector_Car2.SetActive(false);
            Color_Selector_Car3.SetActive(false);
            Color_Selector_Car4.SetActive(false);
            Color_Selector_Car5.SetActive(false);
            Color_Selector_Car6.SetActive(true);
            Color_Selector_Car7.SetActive(false);
            Color_Selector_Car8.SetActive(false);
            Color_Selector_Car9.SetActive(false);
            Color_Selector_Car10.SetActive(false);
            Color_Selector_Car11.SetActive(false);
            Color_Selector_Car12.SetActive(false);

            if (PlayerPrefs.GetInt("T6") == 1)
            {
                locked.SetActive(false);
                Unlocked.SetActive(true);
                purchase.SetActive(false);
                select.SetActive(true);
                price.SetActive(false);
                // In this branch count is set before the text is cleared; the order makes no
                // difference because both are plain assignments.
                count = 6;
                prize.text = "";
            }
            else
            {
                select.SetActive(false);
                locked.SetActive(true);
                Unlocked.SetActive(false);
                price.SetActive(true);
                prize.text = "3000";
            }
        }
        if (counter == 7)
        {
            car1.SetActive(false);
            car1_acr.SetActive(false);
            
            car2.SetActive(false);
            car2_acr.SetActive(false);

            car3.SetActive(false);
            car3_acr.SetActive(false);

            car4.SetActive(false);
            car4_acr.SetActive(false);

            car5.SetActive(false);
            car5_acr.SetActive(false);

            car6.SetActive(false);
            car6_acr.SetActive(false);

            car7.SetActive(true);
            car7_acr.SetActive(true);

            car8.SetActive(false);
            car8_acr.SetActive(false);

            car9.SetActive(false);
            car9_acr.SetActive(false);

            car10.SetActive(false);
            car10_acr.SetActive(false);

            car11.SetActive(false);
            car11_acr.SetActive(false);

            car12.SetActive(false);
            car12_acr.SetActive(false);

            purchase.SetActive(true);
            left.SetActive(true);
            right.SetActive(true);
            free.SetActive(false);

            Color_Selector_Car1.SetActive(false);
            Color_Selector_Car2.SetActive(false);
            Color_Selector_Car3.SetActive(false);
            Color_Selector_Car4.SetActive(false);
            Color_Selector_Car5.SetActive(false);
            Color_Selector_Car6.SetActive(false);
            Color_Selector_Car7.SetActive(true);
            Color_Selector_Car8.SetActive(false);
            Color_Selector_Car9.SetActive(false);
            Color_Selector_Car10.SetActive(false);
            Color_Selector_Car11.SetActive(false);
            Color_Selector_Car12.SetActive(false);

            if (PlayerPrefs.GetInt("T7") == 1)
            {
                locked.SetActive(false);
                Unlocked.SetActive(true);
                purchase.SetActive(false);
                select.SetActive(true);
                price.SetActive(false);
                prize.text = "";
                count = 7;
            }
            else
            {
                select.SetActive(false);
                locked.SetActive(true);
                Unlocked.SetActive(false);
                price.SetActive(true);
                prize.text = "3500";
            }
        }
        if (counter == 8)
        {
            car1.SetActive(false);
            car1_acr.SetActive(false);
            
            car2.SetActive(false);
            car2_acr.SetActive(false);

            car3.SetActive(false);
            car3_acr.SetActive(false);

            car4.SetActive(false);
            car4_acr.SetActive(false);

            car5.SetActive(false);
            car5_acr.SetActive(false);

            car6.SetActive(false);
            car6_acr.SetActive(false);

            car7.SetActive(false);
            car7_acr.SetActive(false);

            car8.SetActive(true);
            car8_acr.SetActive(true);

            car9.SetActive(false);
            car9_acr.SetActive(false);

            car10.SetActive(false);
            car10_acr.SetActive(false);

            car11.SetActive(false);
            car11_acr.SetActive(false);

            car12.SetActive(false);
            car12_acr.SetActive(false);

            purchase.SetActive(true);
            left.SetActive(true);
            right.SetActive(true);
            free.SetActive(false);

            Color_Selector_Car1.SetActive(false);
            Color_Selector_Car2.SetActive(false);
            Color_Selector_Car3.SetActive(false);
            Color_Selector_Car4.SetActive(false);
            Color_Selector_Car5.SetActive(false);
            Color_Selector_Car6.SetActive(false);
            Color_Selector_Car7.SetActive(false);
            Color_Selector_Car8.SetActive(true);
            Color_Selector_Car9.SetActive(false);
            Color_Selector_Car10.SetActive(false);
            Color_Selector_Car11.SetActive(false);
            Color_Selector_Car12.SetActive(false);

            if (PlayerPrefs.GetInt("T8") == 1)
            {
                locked.SetActive(false);
                Unlocked.SetActive(true);
                purchase.SetActive(false);
                select.SetActive(true);
                price.SetActive(false);
                prize.text = "";
                count = 8;
            }
            else
            {
                select.SetActive(false);
                locked.SetActive(true);
                Unlocked.SetActive(false);
                price.SetActive(true);
                prize.text = "4000";
            }
        }
        if (counter == 9)
        {
            car1.SetActive(false);
            car1_acr.SetActive(false);
            
            car2.SetActive(false);
            car2_acr.SetActive(false);

            car3.SetActive(false);
            car3_acr.SetActive(false);

            car4.SetActive(false);
            car4_acr.SetActive(false);

            car5.SetActive(false);
            car5_acr.SetActive(false);

            car6.SetActive(false);
            car6_acr.SetActive(false);

            car7.SetActive(false);
            car7_acr.SetActive(false);

            car8.SetActive(false);
            car8_acr.SetActive(false);

            car9.SetActive(true);
            car9_acr.SetActive(true);

            car10.SetActive(false);
            car10_acr.SetActive(false);

            car11.SetActive(false);
            car11_acr.SetActive(false);

            car12.SetActive(false);
            car12_acr.SetActive(false);

            purchase.SetActive(true);
            left.SetActive(true);
            right.SetActive(true);
            free.SetActive(false);

            Color_Selector_Car1.SetActive(false);
            Color_Selector_Car2.SetActive(false);
            Color_Selector_Car3.SetActive(false);
            Color_Selector_Car4.SetActive(false);
            Color_Selector_Car5.SetActive(false);
            Color_Selector_Car6.SetActive(false);
            Color_Selector_Car7.SetActive(false);
            Color_Selector_Car8.SetActive(false);
            Color_Selector_Car9.SetActive(true);
            Color_Selector_Car10.SetActive(false);
            Color_Selector_Car11.SetActive(false);
            Color_Selector_Car12.SetActive(false);

            if (PlayerPrefs.GetInt("T9") == 1)
            {
                locked.SetActive(false);
                Unlocked.SetActive(true);
                purchase.SetActive(false);
                select.SetActive(true);
                price.SetActive(false);
                prize.text = "";
                count = 9;
            }
            else
            {
                select.SetActive(false);
                locked.SetActive(true);
                Unlocked.SetActive(false);
                price.SetActive(true);
                prize.text = "4500";
            }
        }
        if (counter == 10)
        {
            car1.SetActive(false);
            car1_acr.SetActive(false);
            
            car2.SetActive(false);
            car2_acr.SetActive(false);

            car3.SetActive(false);
            car3_acr.SetActive(false);

            car4.SetActive(false);
            car4_acr.SetActive(false);

            car5.SetActive(false);
            car5_acr.SetActive(false);

            car6.SetActive(false);
            car6_acr.SetActive(false);

            car7.SetActive(false);
            car7_acr.SetActive(false);

            car8.SetActive(false);
            car8_acr.SetActive(false);

            car9.SetActive(false);
            car9_acr.SetActive(false);

            car10.SetActive(true);
            car10_acr.SetActive(true);

            car11.SetActive(false);
            car11_acr.SetActive(false);

            car12.SetActive(false);
            car12_acr.SetActive(false);

            purchase.SetActive(true);
            left.SetActive(true);
            right.SetActive(true);
            free.SetActive(false);

            Color_Selector_Car1.SetActive(false);
            Color_Selector_Car2.SetActive(false);
            Color_Selector_Car3.SetActive(false);
            Color_Selector_Car4.SetActive(false);
            Color_Selector_Car5.SetActive(false);
            Color_Selector_Car6.SetActive(false);
            Color_Selector_Car7.SetActive(false);
            Color_Selector_Car8.SetActive(false);
            Color_Selector_Car9.SetActive(false);
            Color_Selector_Car10.SetActive(true);
            Color_Selector_Car11.SetActive(false);
            Color_Selector_Car12.SetActive(false);

            if (PlayerPrefs.GetInt("T10") == 1)
            {
                locked.SetActive(false);
                Unlocked.SetActive(true);
                purchase.SetActive(false);
                select.SetActive(true);
                price.SetActive(false);
                prize.text = "";
                count = 10;
            }
            else
            {
                select.SetActive(false);
                locked.SetActive(true);
                Unlocked.SetActive(false);
                price.SetActive(true);
                prize.text = "5000";
            }
        }
        if (counter == 11)
        {
            car1.SetActive(false);
            car1_acr.SetActive(false);
            
            car2.SetActive(false);
            car2_acr.SetActive(false);

            car3.SetActive(false);
            car3_acr.SetActive(false);

            car4.SetActive(false);
            car4_acr.SetActive(false);

            car5.SetActive(false);
            car5_acr.SetActive(false);

            car6.SetActive(false);
            car6_acr.SetActive(false);

            car7.SetActive(false);
            car7_acr.SetActive(false);

            car8.SetActive(false);
            car8_acr.SetActive(false);

            car9.SetActive(false);
            car9_acr.SetActive(false);

            car10.SetActive(false);
            car10_acr.SetActive(false);

            car11.SetActive(true);
            car11_acr.SetActive(true);

            car12.SetActive(false);
            car12_acr.SetActive(false);

            purchase.SetActive(true);
            left.SetActive(true);
            right.SetActive(true);
            free.SetActive(false);

            Color_Selector_Car1.SetActive(false);
            Color_Selector_Car2.SetActive(false);
            Color_Selector_Car3.SetActive(false);
            Color_Selector_Car4.SetActive(false);
            Color_Selector_Car5.SetActive(false);
            Color_Selector_Car6.SetActive(false);
            Color_Selector_Car7.SetActive(false);
            Color_Selector_Car8.SetActive(false);
            Color_Selector_Car9.SetActive(false);
            Color_Selector_Car10.SetActive(false);
            Color_Selector_Car11.SetActive(true);
            Color_Selector_Car12.SetActive(false);

            if (PlayerPrefs.GetInt("T11") == 1)
            {
                locked.SetActive(false);
                Unlocked.SetActive(true);
                purchase.SetActive(false);
                select.SetActive(true);
                price.SetActive(false);
                prize.text = "";
                count = 11;
            }
            else
            {
                select.SetActive(false);
                locked.SetActive(true);
                Unlocked.SetActive(false);
                price.SetActive(true);
                prize.text = "5500";
            }
        }
        // Last car: the right arrow is turned off below, so Right cannot normally be pressed with
        // counter at 12.
        if (counter == 12)
        {
            car1.SetActive(false);
            car1_acr.SetActive(false);
            
            car2.SetActive(false);
            car2_acr.SetActive(false);

            car3.SetActive(false);
            car3_acr.SetActive(false);

            car4.SetActive(false);
            car4_acr.SetActive(false);

            car5.SetActive(false);
            car5_acr.SetActive(false);

            car6.SetActive(false);
            car6_acr.SetActive(false);

            car7.SetActive(false);
            car7_acr.SetActive(false);

            car8.SetActive(false);
            car8_acr.SetActive(false);

            car9.SetActive(false);
            car9_acr.SetActive(false);

            car10.SetActive(false);
            car10_acr.SetActive(false);

            car11.SetActive(false);
            car11_acr.SetActive(false);

            car12.SetActive(true);
            car12_acr.SetActive(true);

            purchase.SetActive(true);
            left.SetActive(true);
            // Hiding this arrow is what keeps counter from going past 12, since the guard in Right
            // checks the value only before it adds 1.
            right.SetActive(false);
            free.SetActive(false);

            Color_Selector_Car1.SetActive(false);
            Color_Selector_Car2.SetActive(false);
            Color_Selector_Car3.SetActive(false);
            Color_Selector_Car4.SetActive(false);
            Color_Selector_Car5.SetActive(false);
            Color_Selector_Car6.SetActive(false);
            Color_Selector_Car7.SetActive(false);
            Color_Selector_Car8.SetActive(false);
            Color_Selector_Car9.SetActive(false);
            Color_Selector_Car10.SetActive(false);
            Color_Selector_Car11.SetActive(false);
            Color_Selector_Car12.SetActive(true);

            if (PlayerPrefs.GetInt("T12") == 1)
            {
                locked.SetActive(false);
                Unlocked.SetActive(true);
                purchase.SetActive(false);
                select.SetActive(true);
                price.SetActive(false);
                prize.text = "";
                count = 12;
            }
            else
            {
                select.SetActive(false);
                locked.SetActive(true);
                Unlocked.SetActive(false);
                price.SetActive(true);
                // Car 12 costs 1000 + 500 × 10 = 6000, the highest price in the store and the same
                // amount Purchase uses.
                prize.text = "6000";
            }
        }
    }
    /// <summary>
    /// Saves the car number held in count under "Car" and then moves to the "Mode selection" scene;
    /// since count only ever holds an owned car, the saved value is always between 1 and 12 once
    /// Update has run at least once.
    /// </summary>
    public void Select() {
        PlayerPrefs.SetInt("Car", count);
        Application.LoadLevel("Mode selection");
        // The click is played after the scene load has been asked for, through the AudioSource
        // that Update found in this scene.
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
    /// <summary>
    /// Steps to the previous car; the new value takes effect on the next Update, which rebuilds the
    /// whole view from counter.
    /// </summary>
    public void Left() {
        // The check looks at counter before it is lowered, so on its own it would let 1 become 0,
        // a value that no Update branch handles; the range is kept by Update hiding the left arrow
        // on car 1.
        if (counter >= 1 && counter <= 12) { 
            counter--; }
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
    /// <summary>
    /// Steps to the next car; like Left, it only changes counter and leaves the rest of the view to
    /// the next Update.
    /// </summary>
    public void Right() {
        // Checked before adding 1, so 12 could become 13 if this were called directly; Update
        // hiding the right arrow on car 12 is what holds the upper bound.
        if (counter >= 1 && counter <= 12) { 
            counter++; }
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
    /// <summary>
    /// Tries to buy the car on show: it reads the saved coin total, and if it is at least the car's
    /// price it takes the price off, saves the new total, sets that car's "T" flag to 1 and shows
    /// the thank-you panel; if not, it shows the low-balance panel. Counter 1 matches no branch, so
    /// nothing is bought for the free car.
    /// </summary>
    public void Purchase() {
        // The click plays whatever the result, even when counter matches no branch.
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        if (counter == 2)
        {
            // The balance comes straight from PlayerPrefs and not from the displayed coin, so
            // reward1 never counts toward a purchase. Example: with 1200 saved, 1200 ≥ 1000, so
            // 200 is stored, "T2" becomes 1, and on the next frame Update shows car 2 as owned and
            // sets count to 2.
            int money = PlayerPrefs.GetInt("Totalcoin");
            // The comparison is inclusive, so a total exactly equal to the price, such as 1000
            // here, is enough and leaves 0.
            if (money >= 1000)
            {
                money -= 1000;
                // The new total is written before the flag, and both go through PlayerPrefs, so
                // the coin display and the owned view both follow from these two keys on the next
                // Update.
                PlayerPrefs.SetInt("Totalcoin", money);
                PlayerPrefs.SetInt("T2", 1);
                // Started by name, so this string has to match the coroutine method exactly;
                // renaming the method without changing the string makes the panel stop appearing
                // at run time without a compile error.
                StartCoroutine("PurchaseThnks");
            }
            else
            {
                // Shown here and hidden two seconds later by LowBalance; pressing again while it
                // is open starts another coroutine, and each one hides the panel when its own wait
                // ends.
                lowbal.SetActive(true);
                StartCoroutine("LowBalance");
            }
        }
        // With 1200 saved, 1200 < 1500, so nothing changes except the low-balance panel, and car 3
        // stays locked.
        if (counter == 3)
        {
            int money = PlayerPrefs.GetInt("Totalcoin");
            if (money >= 1500)
            {
                money -= 1500;
                PlayerPrefs.SetInt("Totalcoin", money);
                PlayerPrefs.SetInt("T3", 1);
                StartCoroutine("PurchaseThnks");
            }
            else
            {
                lowbal.SetActive(true);
                StartCoroutine("LowBalance");
            }
        }
        if (counter == 4)
        {
            int money = PlayerPrefs.GetInt("Totalcoin");
            if (money >= 2000)
            {
                money -= 2000;
                PlayerPrefs.SetInt("Totalcoin", money);
                PlayerPrefs.SetInt("T4", 1);
                StartCoroutine("PurchaseThnks");
            }
            else
            {
                lowbal.SetActive(true);
                StartCoroutine("LowBalance");
            }
        }
        if (counter == 5)
        {
            int money = PlayerPrefs.GetInt("Totalcoin");
            if (money >= 2500)
            {
                money -= 2500;
                PlayerPrefs.SetInt("Totalcoin", money);
                PlayerPrefs.SetInt("T5", 1);
                StartCoroutine("PurchaseThnks");
            }
            else
            {
                lowbal.SetActive(true);
                StartCoroutine("LowBalance");
            }
        }
        if (counter == 6)
        {
            int money = PlayerPrefs.GetInt("Totalcoin");
            if (money >= 3000)
            {
                money -= 3000;
                PlayerPrefs.SetInt("Totalcoin", money);
                PlayerPrefs.SetInt("T6", 1);
                StartCoroutine("PurchaseThnks");
            }
            else
            {
                lowbal.SetActive(true);
                StartCoroutine("LowBalance");
            }
        }
        if (counter == 7)
        {
            int money = PlayerPrefs.GetInt("Totalcoin");
            if (money >= 3500)
            {
                money -= 3500;
                PlayerPrefs.SetInt("Totalcoin", money);
                PlayerPrefs.SetInt("T7", 1);
                StartCoroutine("PurchaseThnks");
            }
            else
            {
                lowbal.SetActive(true);
                StartCoroutine("LowBalance");
            }
        }
        if (counter == 8)
        {
            int money = PlayerPrefs.GetInt("Totalcoin");
            if (money >= 4000)
            {
                money -= 4000;
                PlayerPrefs.SetInt("Totalcoin", money);
                PlayerPrefs.SetInt("T8", 1);
                StartCoroutine("PurchaseThnks");
            }
            else
            {
                lowbal.SetActive(true);
                StartCoroutine("LowBalance");
            }
        }
        if (counter == 9)
        {
            int money = PlayerPrefs.GetInt("Totalcoin");
            if (money >= 4500)
            {
                money -= 4500;
                PlayerPrefs.SetInt("Totalcoin", money);
                PlayerPrefs.SetInt("T9", 1);
                StartCoroutine("PurchaseThnks");
            }
            else
            {
                lowbal.SetActive(true);
                StartCoroutine("LowBalance");
            }
        }
        if (counter == 10)
        {
            int money = PlayerPrefs.GetInt("Totalcoin");
            if (money >= 5000)
            {
                money -= 5000;
                PlayerPrefs.SetInt("Totalcoin", money);
                PlayerPrefs.SetInt("T10", 1);
                StartCoroutine("PurchaseThnks");
            }
            else
            {
                lowbal.SetActive(true);
                StartCoroutine("LowBalance");
            }
        }
        if (counter == 11)
        {
            int money = PlayerPrefs.GetInt("Totalcoin");
            if (money >= 5500)
            {
                money -= 5500;
                PlayerPrefs.SetInt("Totalcoin", money);
                PlayerPrefs.SetInt("T11", 1);
                StartCoroutine("PurchaseThnks");
            }
            else
            {
                lowbal.SetActive(true);
                StartCoroutine("LowBalance");
            }
        }
        // Last and most expensive car; there is no branch past 12, so any other counter value buys
        // nothing.
        if (counter == 12)
        {
            int money = PlayerPrefs.GetInt("Totalcoin");
            if (money >= 6000)
            {
                money -= 6000;
                PlayerPrefs.SetInt("Totalcoin", money);
                PlayerPrefs.SetInt("T12", 1);
                StartCoroutine("PurchaseThnks");
            }
            else
            {
                lowbal.SetActive(true);
                StartCoroutine("LowBalance");
            }
        }
    }
    /// <summary>
    /// Plays the click and goes back to the "Main" scene without saving anything; the "Car" key
    /// keeps whatever Select last wrote.
    /// </summary>
    public void Back() {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("Main");
    }
    /// <summary>
    /// Only hides the panel after two seconds; Purchase shows it before starting this, so the two
    /// must stay paired.
    /// </summary>
    IEnumerator LowBalance() {
        // WaitForSeconds uses scaled time, so this wait depends on Time.timeScale, which Start
        // sets to 1.
        yield return new WaitForSeconds(2);
        lowbal.SetActive(false);
    }
    /// <summary>
    /// Shows the thank-you panel, waits two seconds of scaled time and hides it again; it is
    /// started by name from Purchase after a successful buy.
    /// </summary>
    IEnumerator PurchaseThnks() {
        p_thnk.SetActive(true);
        yield return new WaitForSeconds(2);
        p_thnk.SetActive(false);
    }
    /// <summary>
    /// Plays the click and then hands off to the AdsManager singleton; this method neither waits
    /// for nor reads any result from that call.
    /// </summary>
    public void watchvideo()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        // Depends on AdsManager.Instance being set when the button is pressed; any change to the
        // coin total from this call would appear on the next Update, since the display reads
        // "Totalcoin" every frame.
        AdsManager.Instance.Vunglerewarded();
    }
}
