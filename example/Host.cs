// Plays Unity's part: builds each scene in code and plays each line typed as a frame.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Each line read from standard input is one frame, and the loop ends when input ends.
    /// </summary>
    public static void Main()
    {
        // Application.Quit only raises quitting, so this handler is what ends the process when a
        // script quits.
        Application.quitting += () => Environment.Exit(0);
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Console.Write(Play(line));
        }
    }

    // The tests' entry.
    public static string Play(string line)
    {
        // Both collections are new for every call, so a button stays held only while each line
        // names it. A name held now but absent from the previous line reads as a fresh press.
        var axes = new Dictionary<string, float>();
        var held = new HashSet<string>();
        // A script may load a scene during the previous frame, which empties the scene list.
        // Building here lets the lookup below find the new scene's objects.
        Build();
        // Only scene 0 gets a MainMenu, so in a level this is null and the level and quit commands
        // do nothing.
        MainMenu menu = GameObject.FindObjectOfType<MainMenu>();
        foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            // Splits on = or :, so "Vertical=1" gives ["Vertical", "1"] and "hit:Enemy1" gives
            // ["hit", "Enemy1"].
            string[] pair = word.Split('=', ':');
            if (word.StartsWith("level"))
            {
                // "level2" loses its first five characters and passes 2.
                menu?.loadLevel1(int.Parse(word.Substring(5)));
            }
            else if (word == "quit")
            {
                menu?.quitGame();
            }
            else if (word == "goal")
            {
                // Sends the player's Collider to each behaviour on Goal, as if the player entered
                // it.
                GameObject.Find("Goal")?.SendMessage("OnTriggerEnter", GameObject.Find("Player").GetComponent<Collider>());
            }
            else if (pair[0] == "hit")
            {
                // Only the first live CanonBall receives it; a name with no live object gives a
                // Collision whose gameObject is null.
                GameObject.FindObjectOfType<CanonBall>()?.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = GameObject.Find(pair[1]) });
            }
            else if (pair.Length > 1)
            {
                // Underscores stand for spaces, so "Mouse_X=3" sets the axis "Mouse X" to 3. The
                // dt entry is stored the same way and read below, with 0.1 s when absent.
                axes[pair[0].Replace('_', ' ')] = float.Parse(pair[1]);
            }
            else
            {
                // Any other word, such as Fire1 or Mouse0, is a held button or key.
                held.Add(word);
            }
        }
        // A command above may have loaded a scene and cleared the list, so the new scene is built
        // before its first frame.
        Build();
        PlayerLoop.Frame(axes.GetValueOrDefault("dt", 0.1f), axes, held);
        // Lists each live Text as "name: text", one per line, in scene order.
        return string.Concat(GameObject.FindObjectsOfType<Text>().Select(t => t.gameObject.name + ": " + t.text + "\n"));
    }

    static void Build()
    {
        // A non-empty scene is already built; only a scene load, which clears the list, lets this
        // run again.
        if (GameObject.scene.Count > 0)
        {
            return;
        }
        GameObject canvas = Make("Canvas");
        // Scene 0 is the menu; every other build index gets the same level.
        if (SceneManager.GetActiveScene().buildIndex == 0)
        {
            canvas.AddComponent<MainMenu>();
            Make("Best 1", canvas, typeof(Text)).AddComponent<GetBestTimes>().levelid = 1;
            Make("Best 2", canvas, typeof(Text)).AddComponent<GetBestTimes>().levelid = 2;
            return;
        }
        GameObject prefabs = Make("Prefabs");
        // Children of this inactive object are not live, so nothing finds or updates them until
        // Instantiate copies them to the root.
        prefabs.SetActive(false);
        GameObject end = Make("EndText", prefabs, typeof(GameOver));
        Make("TimeFetch", end, typeof(Text), typeof(TimeFetch));
        Make("EnemiesKilled", end, typeof(Text), typeof(EnemiesKilled));
        Make("EnemiesLeft", end, typeof(Text), typeof(EnemiesLeft));
        CanonBall ball = Make("Ball", prefabs, typeof(Rigidbody)).AddComponent<CanonBall>();
        ball.waterEffectPrefab = Make("Splash", prefabs);
        ball.hitEffectPrefab = Make("Explosion", prefabs);
        GameObject time = Make("Clock", canvas, typeof(Text));
        time.AddComponent<clock>().timeText = time;
        Make("Water", null, typeof(Renderer), typeof(AnimatedUVs));
        GameObject player = Make("Player", null, typeof(Rigidbody), typeof(Collider), typeof(PlayerMovement));
        GameObject camera = Make("Camera");
        camera.transform.position = new Vector3(0, 5, -10);
        camera.AddComponent<CameraController>().center = player;
        PlayerFire fire = player.AddComponent<PlayerFire>();
        fire.bulletPrefab = ball.gameObject;
        fire.maxPower = 2;
        fire.powerMulti = 10;
        fire.pushbackForce = 0.1f;
        fire.bulletSpawn = new Transform[4];
        for (int i = 0; i < 4; i++)
        {
            // Cannons are children of the player, named Canon1 to Canon4, and each is given the
            // camera as lookYobj.
            Canon canon = Make("Canon" + (i + 1), player).AddComponent<Canon>();
            canon.lookYobj = camera;
            fire.bulletSpawn[i] = canon.transform;
        }
        for (int i = 1; i <= 3; i++)
        {
            Make("Enemy" + i, null, typeof(Enemy));
        }
        Make("Goal").AddComponent<Goal>().endText = end;
    }

    static GameObject Make(string name, GameObject parent = null, params Type[] componentTypes)
    {
        GameObject obj = new GameObject(name);
        obj.transform.parent = parent?.transform;
        Array.ForEach(componentTypes, type => obj.AddComponent(type));
        return obj;
    }
}
