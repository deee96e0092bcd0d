/*
 * Each frame, linkNumber selects one effect: 1 spins this object, 2 pulses uiObject's scale, 3
 * bobs it vertically, 4 slides it up while active. Modes 2 and 3 use timer as a two-second cycle
 * that grows for one second, shrinks for the next, then resets.
 */
using UnityEngine;

    public class Animations : MonoBehaviour {
    public GameObject uiObject;
    public int linkNumber;
    public float timer;

    public float speed = 5f;

    Vector3 startPosition;

    // Use this for initialization
    void Start()
    {
        if (linkNumber == 3)
        {
            startPosition = uiObject.transform.localPosition;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(linkNumber == 1)
        {
            // speed is degrees per frame, so spin rate follows frame rate.
            transform.Rotate(0f, 0f, speed);
        }
        if (linkNumber == 2)
        {
            timer += Time.deltaTime;
            if (timer < 1f)
            {
                // Steps are per frame: at 60 fps, sixty steps add about 2.1 to each axis.
                uiObject.transform.localScale += new Vector3(0.035f, 0.035f, 0f);
            }
            else
            {
                uiObject.transform.localScale -= new Vector3(0.035f, 0.035f, 0f);
                if (timer > 2f)
                {
                    timer = 0f;
                    // Snapping to unit scale cancels drift from unequal grow and shrink frame
                    // counts.
                    uiObject.transform.localScale = new Vector3(1f, 1f, 1f);
                }
            }
        }
        if (linkNumber == 3)
        {
            timer += Time.deltaTime;
            if (timer < 1f)
            {
                uiObject.transform.localPosition += new Vector3(0f, 2f, 0f);
            }
            else
            {
                uiObject.transform.localPosition -= new Vector3(0f, 2f, 0f);
                if (timer > 2f)
                {
                    timer = 0f;
                    // Snapping back to the start cancels drift, as in mode 2.
                    uiObject.transform.localPosition = startPosition;
                }
            }
        }
        if (linkNumber == 4)
        {
            // Checks uiObject, whereas Update only runs while this component's object is active.
            if (uiObject.activeInHierarchy)
            {
                uiObject.transform.localPosition += new Vector3(0f, 20f, 0f);
            }
            else
            {
                // Repeats every hidden frame, so each showing starts from this point.
                uiObject.transform.localPosition = new Vector3(540f, 960f, 0f);
            }
        }
    }
 }
