/*
 * Each test starts from the menu: the constructor loads scene 0 and runs one empty frame, then the
 * test types frames through Host.Play and checks objects, static script fields and the printed
 * texts. Play returns only the text of its last frame. Get throws when no live object has the
 * name, since Find then gives null.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts keep static state: one class, one test at a time.
public class GameTests
{
    public GameTests()
    {
        SceneManager.LoadScene(0);
        Host.Play("");
    }

    static string Play(params string[] lines) => System.Array.ConvertAll(lines, Host.Play)[^1];

    static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    static int Balls() => GameObject.FindObjectsOfType<CanonBall>().Length;

    [Fact]
    public void Menu()
    {
        Assert.Contains("Best 2: Level 2 - 999 s", Play("level1 Mouse0", "Q", ""));
        Assert.True(Cursor.lockState == CursorLockMode.None && Cursor.visible);
        Enemy.amountOfEnemiesKilled = 5;
        // "level2" reaches loadLevel1 with 2.
        Play("level2");
        Assert.True(SceneManager.GetActiveScene().buildIndex == 2 && Enemy.amountOfEnemiesKilled == 0);
        bool quit = false;
        Application.quitting += () => quit = true;
        Play("Q", "quit");
        Assert.True(quit);
    }

    [Fact]
    public void Sail()
    {
        Play("level1", "Vertical=1 Horizontal=-1 dt=1");
        Assert.True(Get<Rigidbody>("Player").velocity.Z == 10 && Get<Rigidbody>("Player").angularVelocity.Y == -10);
    }

    [Fact]
    public void Aim()
    {
        // Mouse_X and Mouse_Y reach the scripts as the axes "Mouse X" and "Mouse Y".
        Play("level1", "Mouse_X=3 Mouse_Y=1");
        Assert.Equal(-5.358, Get<Transform>("Camera").position.X, 3);
        Assert.Equal(350, Get<Transform>("Camera").eulerAngles.X, 3);
        Assert.Equal(300, Get<Transform>("Canon4").eulerAngles.Y, 3);
    }

    [Fact]
    public void Fire()
    {
        // Mouse0 is held now but not on the previous frame, so GetMouseButtonDown(0) is true.
        Play("level1", "Mouse0 Fire1");
        Assert.True(Cursor.lockState == CursorLockMode.Locked && !Cursor.visible);
        // Fire1 is held for one frame, then let go. On the empty frame GetButtonUp("Fire1") is
        // true, because last held it and held no longer does.
        Play("Fire1 dt=1", "");
        // Four matches the four bulletSpawn entries the level gives PlayerFire.
        Assert.Equal(4, Balls());
        Assert.Equal(11, Get<Rigidbody>("Ball(Clone)").velocity.Length(), 3);
        Play("Fire1 dt=4", "");
        Assert.Equal(4, Balls());
        Assert.Equal(12.4, Get<Rigidbody>("Player").velocity.Length(), 3);
    }

    [Fact]
    public void Hit()
    {
        Play("level1", "Fire1", "");
        Get<Enemy>("Enemy2").health = 20;
        // Each frame sends OnCollisionEnter to the first live ball, naming the water, then Enemy1,
        // then Enemy2.
        Play("hit:Water", "hit:Enemy1", "hit:Enemy2");
        Assert.True(GameObject.Find("Enemy1") == null && Enemy.amountOfEnemiesKilled == 1 && Balls() == 1);
        Assert.NotNull(GameObject.Find("Splash(Clone)"));
        // Time.time moves on 4 s, so objects whose Destroy time has passed are removed at the
        // frame's end.
        Play("dt=4");
        Assert.Null(GameObject.Find("Explosion(Clone)") ?? GameObject.Find("Splash(Clone)"));
    }

    [Fact]
    public void Clock()
    {
        Assert.Contains("Clock: 01:01", Play("level1", "dt=61"));
    }

    [Fact]
    public void Goal()
    {
        Play("level1", "dt=61");
        // Sent with Enemy1's new Collider instead of the player's.
        GameObject.Find("Goal").SendMessage("OnTriggerEnter", GameObject.Find("Enemy1").AddComponent<Collider>());
        // Two goal frames in a row still leave a single GameOver, as checked next.
        Assert.Contains("Time: 01:01\nEnemiesKilled: Killed: 0\nEnemiesLeft: Left: 3", Play("goal", "goal"));
        Assert.Single(GameObject.FindObjectsOfType<GameOver>());
        Assert.Contains("Level 1 - 61 s", Play("Space", ""));
        // A slower run of 70 s leaves the best time for level 1 at 61.
        Play("level1", "dt=70", "goal");
        Assert.Equal(61, GameOver.bestSec[1]);
    }

    [Fact]
    public void Water()
    {
        Play("level1", "dt=2");
        // Renderer.enabled is only a field here, so the test checks that the offset keeps moving
        // while it is false.
        Get<Renderer>("Water").enabled = false;
        Play("dt=2");
        Assert.Equal(2.1, Get<Renderer>("Water").materials[0].GetTextureOffset("_MainTex").X, 3);
    }
}
