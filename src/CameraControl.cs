using UnityEngine;

public class CameraControl : MonoBehaviour
{
    public GameObject maincamera;

    Vector3 front;

    /// <summary>
    /// Move runs only while this is true, and releasing the left mouse button clears it.
    /// </summary>
    bool bMouseDrag;

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Drag Start
        if (!bMouseDrag)
        {
            if (Input.GetMouseButton(0))
            {
            }
        }
        // End
        else if (bMouseDrag)
        {
            if (!Input.GetMouseButton(0))
            {

                bMouseDrag = false;
            }
        }

        // Move is called every frame for as long as the drag lasts.
        if (bMouseDrag)
        {
            Move();
        }
	}

    void Move()
    {
    }
}
