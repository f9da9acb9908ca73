using UnityEngine;

public class ButtonMoreappsControl : MonoBehaviour
{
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
    
    /// <summary>
    /// Plays the click sound and then hands the address to the system to open outside the game.
    /// </summary>
    public void OnClick(){
        audiosouce.PlayOneShot (touchse, 1f);
        Application.OpenURL ("http://apps.example/app.php?g=32");

    }
}
