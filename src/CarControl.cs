/*
 * Drives the object forward along its local z each frame and keeps it inside a rectangle on the
 * x-z plane. When it crosses a limit, it is clamped to that edge and its yaw is set to the stored
 * heading plus lotate degrees.
 */
using UnityEngine;

public class CarControl : MonoBehaviour
{
    float rotation_y;
    public float move;
    public float limit_x0;
    public float limit_x1;
    public float limit_z0;
    public float limit_z1;
    public int lotate;

    // Use this for initialization
    void Start ()
    {
        // The heading is floored to a whole degree before it is used as the base for turns.
        rotation_y =  transform.localEulerAngles.y;
        rotation_y = Mathf.Floor(rotation_y);
    }

    // Update is called once per frame
    void Update ()
    {
        
        // The step is scaled by deltaTime*60, so move is the distance per frame at 60 fps. For
        // example, move 0.5 covers 30 units per second at any frame rate.
        transform.Translate (0f, 0f, move*Time.deltaTime*60);
        
        // limit_x0 acts as the upper x bound and limit_x1 as the lower one, and z follows the same
        // pattern. Each crossed limit adds its own turn, so crossing a corner in one frame turns
        // twice.
        if ((transform.position.x>limit_x0)){
            transform.position = new Vector3(limit_x0, transform.position.y, transform.position.z);
            transform.localEulerAngles= new Vector3 (0f, rotation_y+lotate, 0f);
            // Reading the angle back gives Unity's value in the 0–360 range, which is then
            // floored.
            rotation_y =  transform.localEulerAngles.y;
            rotation_y = Mathf.Floor(rotation_y);
        }
        
        if ((transform.position.x<limit_x1)){
            transform.position = new Vector3(limit_x1, transform.position.y, transform.position.z);
            transform.localEulerAngles= new Vector3 (0f, rotation_y+lotate, 0f);
            rotation_y =  transform.localEulerAngles.y;
            rotation_y = Mathf.Floor(rotation_y);
        }
        
        if ((transform.position.z>limit_z0)){
            transform.position = new Vector3(transform.position.x, transform.position.y, limit_z0);
            transform.localEulerAngles= new Vector3 (0f, rotation_y+lotate, 0f);
            rotation_y =  transform.localEulerAngles.y;
            rotation_y = Mathf.Floor(rotation_y);
        }
        
        if ((transform.position.z<limit_z1)){
            transform.position = new Vector3(transform.position.x, transform.position.y, limit_z1);
            transform.localEulerAngles= new Vector3 (0f, rotation_y+lotate, 0f);
            rotation_y =  transform.localEulerAngles.y;
            rotation_y = Mathf.Floor(rotation_y);
        }
    }
}
