using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    private Transform t;

    // Start is called before the first frame update
    void Start()
    {
        t = gameObject.GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        // The clamp runs before the move, so the paddle can end a frame past ±2.7.
        if(t.position.x < -2.7f)
        {
            t.transform.position = new Vector3(-2.7f, 1, -14.5f);
        }
        if (t.position.x > 2.7f)
        {
            t.transform.position = new Vector3(2.7f, 1, -14.5f);
        }
        t.Translate(Input.acceleration.x, 0, 0);
    }
}
