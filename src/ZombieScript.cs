using UnityEngine;

public class ZombieScript : MonoBehaviour
{
    // Start is called before the first frame update
    public float zombieSpeed;
    void Start()
    {
        zombieSpeed = 0.005f;
    }

    // Update is called once per frame
    void Update()
    {
        // Moves a fixed 0.005 per frame along its own axes, so speed depends on frame rate.
        transform.Translate(zombieSpeed, zombieSpeed, 0);
    }

    void OnTriggerEnter(Collider other)
    {
        print("OnTriggerCollider");
        if (other.tag.Equals("laser"))
        {
            // Score lives on the GeneralScript attached to the object named "Main Camera".
            GameObject.Find("Main Camera").GetComponent<GeneralScript>().score++;
            Destroy(gameObject);
            Destroy(other.gameObject);
        }
        if(other.tag.Equals("Player"))
        {
            // Static flag; GeneralScript shows game over only while time remains.
            GeneralScript.lose = true;
        }
    }
}
