/*
 * Returns to the title scene. The first click plays the touch sound and, over one second, tweens
 * the camera to height hicamera and fades its audio. Update loads "title" once count passes one
 * second after that click.
 */
using UnityEngine;

public class ButtonTitleControl : MonoBehaviour
{
    public GameObject MainCamera;
    float count;
    bool titleback;
    AudioSource audiosouce;
    public AudioClip touchse;
    public float hicamera;
    
    // Use this for initialization
    void Start ()
    {
        titleback = false;
        count = 0.0f;
        audiosouce = GetComponent<AudioSource> ();
    }
    
    // Update is called once per frame
    void Update ()
    {
        count+=Time.deltaTime;
        
        if (titleback == true)
        {
            if(count > 1)
            {
                Application.LoadLevel("title");
            }
        }
    }
    
    public void OnClick(){
        
        audiosouce.PlayOneShot (touchse, 1f);
        if (titleback == false) {
            iTween.MoveTo (MainCamera, iTween.Hash ("y", hicamera, "time", 1f, "easetype", iTween.EaseType.easeInBack));
            iTween.AudioTo (MainCamera, iTween.Hash ("volume", 0.0f, "time", 1.0f, "easetype", iTween.EaseType.easeOutQuad));
            // count runs from Start, so it is reset here. Otherwise the scene could load before
            // the tween finishes.
            count = 0.0f;
            titleback = true;
        }
    }
}
