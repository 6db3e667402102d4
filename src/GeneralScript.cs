/*
 * Works out the play-area edges from the main camera, counts down a timer that halts once lose is
 * set, and each frame shows the score, the time and the win or game-over sign.
 */
using UnityEngine;
using UnityEngine.UI;
public class GeneralScript : MonoBehaviour
{
    // Start is called before the first frame update
    public static float bottom, top;
    public static float left, right;
    public int score;
    public Text scoreText;
    public static bool lose;
    public GameObject gameOverPtr;
    public GameObject youWinPtr;
    public float timeLeft;
    public Text timeLeftText;
    void Start()
    {
        // Orthographic size is half the view height, so size 5 with aspect 1.6 gives top 5 and
        // right 8; lasers are destroyed past these edges.
        top = Camera.main.orthographicSize;
        bottom = -top;
        right = Camera.main.aspect * top;
        left = -right;
        gameOverPtr.GetComponent<SpriteRenderer>().enabled = false;
        youWinPtr.GetComponent<SpriteRenderer>().enabled = false;
        lose = false;
        score = 0;
        timeLeft = 10000;
    }

    // Update is called once per frame
    void Update()
    {
        scoreText.text = "SCORE: " + score;
        timeLeftText.text = "TIME: " + (int) timeLeft;
        if (timeLeft > 0)
        {
            timeLeft -= lose ? 0 : Time.time;
        }
        else
        {
            timeLeft = 0;
        }
        // Win is checked first, but a loss freezes the countdown, so the win sign stays hidden
        // after a loss.
        if (timeLeft <= 0)
        {
            youWinPtr.GetComponent<SpriteRenderer>().enabled = true;
        }
        else
        {
            if (lose == true)
            {
                gameOverPtr.GetComponent<SpriteRenderer>().enabled = true;
            }
        }
    }
}
