using UnityEngine;
using UnityEngine.UI;

public class Accelmetertest : MonoBehaviour
{

    private Text t;

    // Start is called before the first frame update
    void Start()
    {
        // Needs a Text component on this object, since Update writes to it.
        t = gameObject.GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        t.text = "X: " + Input.acceleration.x + "\nY: " + Input.acceleration.y + "\nZ: " + Input.acceleration.z;
    }
}
