using UnityEngine;

public class CameraController : MonoBehaviour
{
    public GameObject center;
    public float cameraRotateSpeed = 10;

    // Start is called before the first frame update
    private void Start()
    {

    }


    // Update is called once per frame
    private void Update()
    {
        transform.RotateAround(center.transform.position, Vector3.up, Input.GetAxis("Mouse X") * cameraRotateSpeed);
        // Pitch turns about the camera's right axis, which the yaw step above has already moved.
        transform.RotateAround(center.transform.position, transform.right, -Input.GetAxis("Mouse Y") * cameraRotateSpeed);
    }
}
