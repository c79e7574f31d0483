/*
 * Records which checkpoint trigger was entered last. Entering a trigger tagged Check1, Check2 or
 * Check3 sets the static count to 1, 2 or 3; other tags leave it unchanged, and Start resets it to
 * 0.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Watch_Video_To_Resume : MonoBehaviour
{
    public static int count;
    // Use this for initialization
    void Start()
    {
        count = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider colid)
    {
        if(colid.gameObject.tag=="Check1")
        {
            count = 1;
        }
        else if (colid.gameObject.tag == "Check2")
        {
            count = 2;
        }
        else if (colid.gameObject.tag == "Check3")
        {
            count = 3;
        }
    }
}
