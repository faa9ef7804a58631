using UnityEngine;

public class Canon : MonoBehaviour
{
    public GameObject lookYobj;

    private float yRotation = 5;

    // Start is called before the first frame update
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
        yRotation = lookYobj.transform.rotation.eulerAngles.y - 90;
        // Follows lookYobj's yaw offset by 90 degrees, with pitch held at -90.
        transform.eulerAngles = new Vector3(-90, yRotation, 0);
    }
}
