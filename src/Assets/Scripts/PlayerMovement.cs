using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerMovement : MonoBehaviour
{
    public float pushForce = 10.0f;
    public float turningSpeed = 10.0f;

    // Start is called before the first frame update
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
        Rigidbody rigidbody = GetComponent<Rigidbody>();
        // Scaling by deltaTime keeps the push per second roughly independent of frame rate.
        rigidbody.AddForce(transform.forward * pushForce * Input.GetAxis("Vertical") * Time.deltaTime);
        rigidbody.AddTorque(transform.up * turningSpeed * Input.GetAxis("Horizontal") * Time.deltaTime);
        // Q returns to scene 0.
        if (Input.GetKeyDown(KeyCode.Q))
        {
            SceneManager.LoadScene(0);
        }
    }
}
