using UnityEngine;
using UnityEngine.UI;

public class EnemiesKilled : MonoBehaviour
{
    // Start is called before the first frame update
    private void Start()
    {
        Text instruction = GetComponent<Text>();
        // Set once at Start; later kills leave this text unchanged.
        instruction.text = "Killed: " + Enemy.amountOfEnemiesKilled;
    }

    // Update is called once per frame
    private void Update()
    {
    }
}
