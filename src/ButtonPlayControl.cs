/*
 * Handles the play button. The first click plays the touch sound and starts one-second tweens that
 * raise the camera to y 45 and fade its audio to silence. Update then loads the "game" scene once
 * more than a second has passed since that click.
 */
using UnityEngine;

public class ButtonPlayControl : MonoBehaviour
{
    public GameObject MainCamera;
    float count;
    bool gameplay;
    AudioSource audiosouce;
    public AudioClip touchse;

    // Use this for initialization
    void Start ()
    {
        gameplay = false;
        count = 0.0f;
        audiosouce = GetComponent<AudioSource> ();
    }
    
    // Update is called once per frame
    void Update ()
    {
        count+=Time.deltaTime;
        
        if (gameplay == true)
        {
            if(count > 1)
            {
                Application.LoadLevel("game");
            }
            
        }
    }

    public void OnClick(){
        
        audiosouce.PlayOneShot (touchse, 1f);
        // Later clicks still play the sound but do not restart the tweens or the timer.
        if (gameplay == false) {

            iTween.MoveTo (MainCamera, iTween.Hash ("y", 45, "time", 1f, "easetype", iTween.EaseType.easeInBack));
            iTween.AudioTo (MainCamera, iTween.Hash ("volume", 0.0f, "time", 1.0f, "easetype", iTween.EaseType.easeOutQuad));
            // count has been growing since Start, so it is zeroed here to time the wait from the
            // click.
            count = 0.0f;
            gameplay = true;
        }

        
    }
}
