using UnityEngine;

public class RightCannonScript : MonoBehaviour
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
        // After more than 4 seconds the timer and latch reset, so one zombie spawns per 4-second
        // cycle.
        if (totalTime > 4)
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
