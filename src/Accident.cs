/*
 * Counts collisions with objects tagged "Accident" in a static counter, showing the warning object
 * briefly on the first two hits and setting the static acdint flag on the third; Start resets
 * both.
 */
using UnityEngine;
using System.Collections;

public class Accident : MonoBehaviour
{
    public static  bool acdint;
    public static  int count = 0;
   

    GameObject warning;

    // Use this for initialization
    void Start()
    {
        warning = GameObject.FindWithTag("Warning");
        warning.SetActive(false);
        Time.timeScale = 1.0f;
        acdint = false;
        count = 0;
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    void OnCollisionEnter(Collision colid)
    {
        if(colid.gameObject.tag == "Accident")
        {
            count++;
            // For example, hits one and two (count 1, 2) show the warning, while hit three (count
            // 3) sets acdint and hides it, as do later hits.
            if(count>=3)
            {
                acdint = true;
                warning.SetActive(false);

            }
            else
            warning.SetActive(true);
            // Each hit restarts the two-second timer.
            StopAllCoroutines();
            StartCoroutine(wait());
        }
        

    }

    IEnumerator wait()
    {

        yield return new WaitForSeconds(2.0f);
        warning.SetActive(false);
    }
}
