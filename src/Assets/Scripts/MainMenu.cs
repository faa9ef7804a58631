using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    // Use this for initialization
    private void Start()
    {
        // Undo the cursor lock that PlayerFire applies on click.
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
    }

    // Update is called once per frame
    private void Update()
    {
    }

    public void loadLevel1(int i)
    {
        // Statics persist across scenes, so counts are cleared first.
        Enemy.amountOfEnemies = 0;
        Enemy.amountOfEnemiesKilled = 0;

        SceneManager.LoadScene(i);
    }

    public void quitGame()
    {
        Application.Quit();
    }
}
