using UnityEngine;

public class SmoothFollowCSharp : MonoBehaviour {
    public Transform target;
    public float distance = 10;
    public float height = 5;
    public float heightDamping = 2;
    public float rotationDamping = 3;

    void Start(){
    }

    /// <summary>
    /// Runs in LateUpdate so the target has already moved this frame before the camera follows.
    /// </summary>
    void LateUpdate(){
        // The tag lookup happens only while target is unset. It throws if no object is tagged
        // "Player".
        if(!target)
            target = GameObject.FindGameObjectWithTag("Player").transform;

        // Calculate the current rotation angles
        var wantedRotationAngle = target.eulerAngles.y - 30;
        var wantedHeight = target.position.y + height;
        
        var currentRotationAngle = transform.eulerAngles.y;
        var currentHeight = transform.position.y;
        
        // Damp the rotation around the y-axis
        currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

        // Damp the height
        currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);

        // Convert the angle into a rotation
        var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);

        // Set the position of the camera on the x-z plane to:
        // distance meters behind the target
        transform.position = target.position;
        // The camera sits distance units behind along the damped yaw, offset 30 degrees. For
        // example, a target yaw of 90 gives a camera heading of 60.
        transform.position -= currentRotation * Vector3.forward * distance;

        // Set the height of the camera
        transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
        
        // Always look at the target
        transform.LookAt (target);
    }
}
