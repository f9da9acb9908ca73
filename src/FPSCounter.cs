using UnityEngine;

using UnityEngine.UI;

public class FPSCounter : MonoBehaviour
{
    public Text fpstext;
    private int frameCount;
    private float nextTime;

    // Use this for initialization
    void Start ()
    {
        nextTime = Time.time + 1;
    }
    
    // Update is called once per frame
    void Update ()
    {
        frameCount++;
        if (Time.time >= nextTime)
        {
            fpstext.text = "FPS : " + frameCount;
            frameCount = 0;
            // Adding exactly one second, not resetting from Time.time, keeps the one-second
            // windows from drifting.
            ++nextTime;
        }
    }
}
