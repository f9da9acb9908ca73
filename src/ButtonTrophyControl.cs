/*
 * Opens the trophy scene. The first click plays the touch sound, tweens the camera up to y 45 and
 * fades its audio over one second. Update loads "trophy" once more than a second has passed since
 * the click.
 */
using UnityEngine;

public class ButtonTrophyControl : MonoBehaviour
{
    public GameObject MainCamera;
    float count;
    bool trophyview;
    AudioSource audiosouce;
    public AudioClip touchse;

    // Use this for initialization
    void Start ()
    {
        trophyview = false;
        count = 0.0f;
        audiosouce = GetComponent<AudioSource> ();
    }
    
    // Update is called once per frame
    void Update ()
    {
        count+=Time.deltaTime;

        if (trophyview == true)
        {
            if (count > 1){
                Application.LoadLevel ("trophy");
            }
        }
    }

    public void OnClick(){

        audiosouce.PlayOneShot (touchse, 1f);
        // Repeat clicks only replay the sound.
        if (trophyview == false) {

            iTween.MoveTo (MainCamera, iTween.Hash ("y", 45, "time", 1f, "easetype", iTween.EaseType.easeInBack));
            iTween.AudioTo (MainCamera, iTween.Hash ("volume", 0.0f, "time", 1.0f, "easetype", iTween.EaseType.easeOutQuad));
            count = 0.0f;
            trophyview = true;
        }

        
    }
}
