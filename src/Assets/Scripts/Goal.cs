using UnityEngine;

public class Goal : MonoBehaviour
{
    public GameObject endText;

    private bool haveBeenTriggered;

    // Start is called before the first frame update
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }

    private void OnTriggerEnter(Collider collider)
    {
        // The flag stops repeat triggers from spawning a second end text.
        if (
                !haveBeenTriggered
                && collider.gameObject.name == "Player")
        {
            // Placed under Canvas, keeping its local layout.
            Instantiate(endText, GameObject.Find("Canvas").transform, false);
            haveBeenTriggered = true;
        }
    }
}
