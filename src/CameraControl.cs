/*
 * Pans maincamera across the horizontal plane while mouse button 0 is held, moving the camera
 * opposite to the pointer's motion.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour
{
    public GameObject maincamera;

    Vector3 front;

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
                bMouseDrag = true;
                front = Input.mousePosition;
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

        if (bMouseDrag)
        {
            Move();
        }
	}

    void Move()
    {
        // The screen delta since the last frame is scaled by 0.1. For example, a 50-pixel drag to
        // the right moves the camera 5 units toward -x, and screen y maps to world z.
        Vector3 drag = (Input.mousePosition - front) * 0.1f;
        maincamera.transform.position -= new Vector3(drag.x, 0f, drag.y);
        // Updating the reference makes each frame move by its own delta rather than by the total
        // since the press.
        front = Input.mousePosition;
    }
}
