using UnityEngine;
using UnityEngine.UI;

public class EnemiesLeft : MonoBehaviour
{
    // Start is called before the first frame update
    private void Start()
    {
        Text instruction = GetComponent<Text>();
        // Counts live Enemy objects once at Start; never refreshed afterwards.
        instruction.text = "Left: " + FindObjectsOfType<Enemy>().Length;
    }

    // Update is called once per frame
    private void Update()
    {

    }
}
