using UnityEngine;

public class ButtonRotatControl : MonoBehaviour
{
    AudioSource audiosouce;
    public AudioClip touchse;

	// Use this for initialization
	void Start ()
    {
        audiosouce = GetComponent<AudioSource> ();
    }

    // Update is called once per frame
    void Update ()
    {
	
	}

    /// <summary>
    /// Only plays the click sound; nothing else happens on click.
    /// </summary>
    public void OnClick(){
        audiosouce.PlayOneShot (touchse, 1f);

        
    }
}
