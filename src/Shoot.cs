/*
 * Drives a ball in a paddle game: the ball is held at a start point until PlayGame launches it,
 * then each collision redirects it based on the name of the object it hit. Player hits add to the
 * score and speed up returns. Hitting "Back p" ends the round, saves a new high score and shows
 * the game-over screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shoot : MonoBehaviour
{

    private Rigidbody rb;
    private Transform t;

    public GameObject Score;
    public GameObject TTP;
    public GameObject gmScreen;

    public Text theScore;
    public Text HiScr;

    private int MyScore;

    private float Speed = 10;

    private bool play;

    // Start is called before the first frame update
    void Start()
    {
        rb = gameObject.GetComponent<Rigidbody>();
        t = gameObject.GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        // Until play starts, the ball is pinned here every frame, overriding physics.
        if (!play)
        {
            t.position = new Vector3(0, 1, -8);
        }

        if (play)
        {
            theScore.text = MyScore.ToString();
        }
    }

    public void PlayGame()
    {
        if (!play)
        {
            TTP.active = false;
            Score.active = true;

            rb.velocity = new Vector3(Random.Range(-3f, 3f), 0, -10);

            play = true;
        }
    }

    void OnCollisionEnter(Collision col)
    {
        if(col.gameObject.name == "player")
        {
            rb.velocity = new Vector3(Random.Range(-3f, 3f), 0, Speed);
            // Speed rises by 0.1 per player hit only while at or below 30, so it tops out just
            // over 30.
            if (Speed <= 30)
            {
                Speed += 0.1f;
            }
            MyScore++;
        }
        if (col.gameObject.name == "enemy")
        {
            rb.velocity = new Vector3(Random.Range(-3f, 3f), 0, -Speed);
        }
        if (col.gameObject.name == "WallL")
        {
            rb.velocity = new Vector3(Random.Range(-3f, 0f), 0, rb.velocity.z);
        }
        if (col.gameObject.name == "WallR")
        {
            rb.velocity = new Vector3(Random.Range(0f, 3f), 0, rb.velocity.z);
        }
        if (col.gameObject.name == "Back p")
        {
            rb.velocity = new Vector3(0, 0, 0);
            t.position = new Vector3(0, 1, -8);
            // GetInt returns 0 for a missing key, so any positive first score is saved.
            if(PlayerPrefs.GetInt("HighScore") < MyScore)
            {
                PlayerPrefs.SetInt("HighScore", MyScore);
            }
            play = false;
            Score.active = false;
            gmScreen.active = true;
            HiScr.text = "HIGHSCORE\n" + PlayerPrefs.GetInt("HighScore").ToString() + "\nSCORE\n" + MyScore.ToString();
        }
    }

    public void PlayAgain()
    {
        MyScore = 0;
        Speed = 10;
        gmScreen.active = false;
        // This relaunch works only because the "Back p" collision already set play to false.
        PlayGame();
    }
}
