using UnityEngine;

public class PlayerScript : MonoBehaviour
{
    public Transform laser;
    public float speed;
    private bool fire;

    // Start is called before the first frame update
    void Start()
    {
        speed = 10.0f;
        transform.Translate(0, 0, 0);
    }

    // Update is called once per frame
    void Update()
    {
        // With speed 10 and the axis fully held, h is 10 times the frame time.
        float h = Input.GetAxis("Horizontal") * Time.deltaTime * speed;

        // The factor is 30 per unit of h, so a held key turns 300 degrees per second.
        transform.Rotate(0, 0, -h * (3 * speed));

        if (Input.GetAxis("Fire1") == 0)
        {
            fire = false;
        }
        else
        {
            // The latch allows one laser per press until the button is released.
            if (!fire)
            {
                fire = true;
                Instantiate(laser, transform.position, transform.rotation);
            }
        }
        }
}
