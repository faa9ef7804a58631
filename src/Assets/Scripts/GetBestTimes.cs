using UnityEngine;

public class GetBestTimes : MonoBehaviour
{
    public int levelid;

    // Start is called before the first frame update
    private void Start()
    {
        UnityEngine.UI.Text instruction = GetComponent<UnityEngine.UI.Text>();
        // levelid must be a valid bestSec index; the text is read once.
        instruction.text = "Level " + levelid + " - " + GameOver.bestSec[levelid] + " s";
    }

    // Update is called once per frame
    private void Update()
    {
    }
}
