using UnityEngine;

public class LaserScript : MonoBehaviour
{
    // Start is called before the first frame update
    public float laserSpeed;
    void Start()
    {
        laserSpeed = 0.06f;
    }

    // Update is called once per frame
    void Update()
    {
        
        // Moves along the laser's own x and y axes, so its path follows the rotation the player
        // fired with.
        transform.Translate(laserSpeed, laserSpeed, 0);
        // Bounds come from GeneralScript's statics, which are set in its Start.
        if (transform.position.y > GeneralScript.top || transform.position.y < GeneralScript.bottom
        || transform.position.x < GeneralScript.left || transform.position.x > GeneralScript.right)
        {
            Destroy(gameObject);
        }
    }
}
