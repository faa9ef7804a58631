using UnityEngine;
using UnityEngine.UI;

public class TimeFetch : MonoBehaviour
{
    // Start is called before the first frame update
    private void Start()
    {
        Text instruction = GetComponent<Text>();
        // Shows the first clock found, as formatted at this moment.
        instruction.text = "Time: " + GameObject.FindObjectOfType<clock>().getFormatted();
    }

    // Update is called once per frame
    private void Update()
    {
    }
}
