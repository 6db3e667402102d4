using UnityEngine;

public class TopCannonScript : MonoBehaviour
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
        // Past 5 seconds the latch clears; the next frame spawns a single zombie and starts a new
        // cycle.
        if (totalTime > 5)
        {
            fire = false;
            totalTime = 0;
        } else
        {
        if (!fire)
        { 
            fire = true;
            Instantiate(zombie, transform.position, transform.rotation);
        }   
        }
    }
}
