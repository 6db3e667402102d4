using UnityEngine;

public class LeftCannonScript : MonoBehaviour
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
        // Once 3 seconds pass, the latch clears and the next frame spawns one zombie, giving one
        // every cycle.
        if (totalTime > 3)
        {
            fire = false;
            totalTime = 0;
        }
        else
        {
            if(!fire)
        {
            fire = true;
            Instantiate(zombie, transform.position, transform.rotation);
        }   
        }
    }
}
