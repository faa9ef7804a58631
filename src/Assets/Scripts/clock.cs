using UnityEngine;
using UnityEngine.UI;

public class clock : MonoBehaviour
{
    public GameObject timeText;

    private Text instruction;

    public int minutes;
    public int seconds;
    /// <summary>
    /// Total elapsed seconds; GameOver floors this for best times.
    /// </summary>
    public float acc;

    // Start is called before the first frame update
    void Start()
    {
        instruction = timeText.GetComponent<Text>();
        minutes = 0;
        seconds = 0;
        acc = 0;
    }

    // Update is called once per frame
    void Update()
    {
        acc += Time.deltaTime;
        minutes = Mathf.FloorToInt(acc / 60.0f);
        // Whole seconds within the minute; e.g. acc 125.7 gives 02:05.
        seconds = Mathf.FloorToInt(acc - minutes * 60);
        instruction.text = getFormatted();

    }

    public string getFormatted()
    {
        return (string.Format("{0:00}:{1:00}", minutes, seconds));
    }
}
