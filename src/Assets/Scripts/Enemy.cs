using UnityEngine;

public class Enemy : MonoBehaviour
{
    /// <summary>
    /// These statics outlive scene loads; MainMenu.loadLevel1 resets both before a level starts.
    /// </summary>
    public static int amountOfEnemies = 0;
    public static int amountOfEnemiesKilled = 0;
    public float health = 10;

    // Use this for initialization
    private void Start()

    {
        amountOfEnemies++;
    }

    // Update is called once per frame
    private void Update()
    {
    }

    internal void Attack(int damage)
    {
        health -= damage;
        if (health <= 0)
        {
            Destroy(gameObject);
            amountOfEnemiesKilled++;
        }
    }
}
