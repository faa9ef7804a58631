/*
 * Reacts to a ball's collisions: water gives a splash, an Enemy takes damage and shows a hit
 * effect, and in either case the ball is destroyed.
 */
using UnityEngine;

public class CanonBall : MonoBehaviour
{
    public GameObject waterEffectPrefab;
    public GameObject hitEffectPrefab;

    // Start is called before the first frame update
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }

    private void OnCollisionEnter(Collision collision)
    {
        // Matching is by exact object name, so hitting any other surface leaves the ball alive.
        if (collision.gameObject.name == "Water")
        {
            GameObject explosion = Instantiate(waterEffectPrefab, transform.position, Quaternion.LookRotation(Vector3.up, Vector3.up));
            Destroy(explosion, 4);
            Destroy(gameObject);
        }
        else if (collision.gameObject.GetComponent<Enemy>() != null)
        {
            Enemy e = collision.gameObject.GetComponent<Enemy>();
            // An Enemy at its default 10 health drops to 0 and dies from one hit.
            e.Attack(10);
            GameObject hit = Instantiate(hitEffectPrefab, transform.position, Quaternion.LookRotation(Vector3.up, Vector3.up));
            Destroy(hit, 4);
            Destroy(gameObject);
        }
    }
}
