/*
 * On start, keeps the current scene's best whole-second clock time, and pressing Space returns to
 * scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOver : MonoBehaviour
{
    public static int[] bestSec = { 999, 999, 999, 999, 999, 999, 999, 999, 999, 999, 999, 999, 999, 999, 999, 999, 999 };

    // Use this for initialization
    private void Start()
    {

        // For example, an acc of 42.7 floors to 42 and replaces 999 in this build index's slot.
        bestSec[SceneManager.GetActiveScene().buildIndex] = Mathf.Min(Mathf.FloorToInt(FindObjectOfType<clock>().acc), bestSec[SceneManager.GetActiveScene().buildIndex]);
    }

    // Update is called once per frame
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))

        {
            SceneManager.LoadScene(0);
        }
    }
}
