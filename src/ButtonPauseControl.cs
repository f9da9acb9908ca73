/*
 * Toggles a pause panel. Each click plays the touch sound and flips pause_state, showing PauseObj
 * when the flag becomes true and hiding it when it becomes false.
 */
using UnityEngine;

public class ButtonPauseControl : MonoBehaviour
{
    public bool pause_state;
    AudioSource audiosouce;
    public AudioClip touchse;
    public GameObject PauseObj;

	// Use this for initialization
	void Start ()
    {
        pause_state=false;
        audiosouce = GetComponent<AudioSource> ();
    }

    // Update is called once per frame
    void Update ()
    {

    }

    public void OnClick(){

        audiosouce.PlayOneShot (touchse, 1f);
        // The flag matches the panel only if PauseObj starts hidden, because Start always sets it
        // false.
        if (!pause_state)
        {
            pause_state = true;
            PauseObj.SetActive (true);
        }
        else
        {
            pause_state = false;
            PauseObj.SetActive (false);
        }

    }
}
