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
        t.Translate(Input.acceleration.x, 0, 0);
        if(t.position.x < -2.7f)
        {
            t.transform.position = new Vector3(-2.7f, 1, -14.5f);
        }
        if (t.position.x > 2.7f)
        {
            t.transform.position = new Vector3(2.7f, 1, -14.5f);
        }
    }
}
