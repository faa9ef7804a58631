/*
 * Charges shot power while Fire1 is held and, on release, launches a ball from each of four spawn
 * points, pushing the firing body back against each shot.
 */
using UnityEngine;

public class PlayerFire : MonoBehaviour
{
    public GameObject bulletPrefab;
    public Transform[] bulletSpawn;

    public float maxPower;

    public float minPower;

    public float powerMulti;

    private float power;
    public float pushbackForce;

    // Start is called before the first frame update
    private void Start()
    {
        power = minPower;
    }

    // Update is called once per frame
    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Cursor.lockState = CursorLockMode.Locked;
            Cursor.visible = false;
        }

        if (Input.GetButton("Fire1"))
        {
            // Power grows one unit per second held, capped at maxPower: with minPower 1 and
            // maxPower 5, holding for 2 s gives 3.
            power = Mathf.Min(power + Time.deltaTime, maxPower);
        }

        if (Input.GetButtonUp("Fire1"))
        {
            Fire(power * powerMulti);
            power = minPower;
        }
    }

    private void Fire(float power)
    {
        // Reads bulletSpawn[0] to [3], so the array needs at least four entries.
        for (int i = 0; i < 4; i++)
        {
            var bullet = Instantiate(bulletPrefab, bulletSpawn[i].position, bulletSpawn[i].rotation);
            bullet.transform.eulerAngles = new Vector3(-5, bulletSpawn[i].transform.rotation.eulerAngles.y + 90, 0);
            bullet.GetComponent<Rigidbody>().velocity = bullet.transform.forward * power;
            Destroy(bullet, 4f);
            // Recoil is applied once per ball, so four times per volley.
            GetComponent<Rigidbody>().AddForce(-bullet.transform.forward * pushbackForce * power);
        }
    }
}
