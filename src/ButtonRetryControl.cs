using UnityEngine;

public class ButtonRetryControl : MonoBehaviour {

    AudioSource audiosouce;
    public AudioClip touchse;

    // Use this for initialization
    void Start ()
    {
        audiosouce = GetComponent<AudioSource> ();
    }
    
    // Update is called once per frame
    void Update () {
    
    }

    public void OnClick(){
        audiosouce.PlayOneShot (touchse, 1f);

        // Loads "game" at once, with no camera move, fade or delay.
        Application.LoadLevel("game");
    }
}
