using UnityEngine;

public class BottomCannonScript : MonoBehaviour
{
    // Start is called before the first frame update

    private bool fire;
    public Transform zombie;
    private float totalTime;
    void Start()
    {
        fire = false;
        totalTime = 0;
    }

    // Update is called once per frame
    void Update()
    {
        totalTime += Time.deltaTime;
        // After more than 7 seconds the timer and latch reset, so exactly one zombie spawns per
        // cycle, on the frame after each reset.
        if (totalTime > 7)
        {
            fire = false;
            totalTime = 0;
        }
        else
        {
            if (!fire)
            {
                fire = true;
                Instantiate(zombie, transform.position, transform.rotation);
            }
        }
    }
}
