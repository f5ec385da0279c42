using UnityEngine;

/// <summary>
/// Falling enemy: a ground hit may drop a point, and a Player hit ends the game.
/// </summary>
[System.Serializable]
public class OnTrigger1 : MonoBehaviour
{
    public GameObject projectile;
    public GameObject projectile1;
    public GameObject point;
    public GameObject result;
    public int randomWait;
    public Texture newTexture;

    // Use this for initialization
    public virtual void Start()
    {
        // Values 1 to 6; only 6 passes randomWait > 5, so a point drops one time in six.
        randomWait = Random.Range(1, 7);
    }

    public virtual void Update()
    {

        float speed = 20 * Time.deltaTime;
        // Falls 20 units per second regardless of frame rate.
        transform.position -= new Vector3(0, speed, 0);
    }


    public virtual void OnTriggerEnter(Collider other) // Called when an object enters this TRIGGER
    {
        if ((other.tag) == ("ground")) // Adjust this tag in case of new Player spaceship model!
        {
            Destroy(gameObject); //Destroy enemy spaceship
            if (randomWait > 5)
            {
                Instantiate(point, transform.position, transform.rotation);
            }

            Instantiate(projectile, transform.position, transform.rotation); // Instantiate monster fx
        }

        if ((other.tag) == ("Player")) // Adjust this tag in case of new Player spaceship model!
        {
            Destroy(other.gameObject); //Destroy player spaceship
            Destroy(gameObject); //Destroy enemy spaceship


            Instantiate(projectile1, other.transform.position, other.transform.rotation); // Instantiate monster fx

            Instantiate(projectile, transform.position, transform.rotation); // Instantiate monster fx

            SpawnerScript2.gameEnd = true; // Say game has ended

            // Needs an active object named resultG3, or Find returns null and this line throws.
            GameObject.Find("resultG3").renderer.material.mainTexture = newTexture;
        }
    }
}
