using UnityEngine;

/// <summary>
/// Enemy collision: a boom hit spawns a point effect, and a Player hit ends the G1 round.
/// </summary>
[System.Serializable]
public class onTrigger : MonoBehaviour
{
    public GameObject projectile;
    public GameObject projectile1;
    public GameObject point;
    public Texture newTexture;

    public int randomWait;

    // Use this for initialization
    public virtual void Start()
    {
        randomWait = Random.Range(1, 4);
        print("warte" + randomWait + " Sekunden");
    }

    public virtual void OnTriggerEnter(Collider other) // Called when an object enters this TRIGGER
    {
        if ((other.tag) == ("boom")) // Adjust this tag in case of new Player spaceship model!
        {
            Instantiate(point, transform.position, transform.rotation);

            // Destroy takes effect after the current frame, so transform is still usable for the
            // effects spawned below.
            Destroy(other.gameObject); //Destroy player spaceship
            Destroy(gameObject); //Destroy enemy spaceship

            Instantiate(projectile, transform.position, transform.rotation); // Instantiate monster fx
        }

        if ((other.tag) == ("Player")) // Adjust this tag in case of new Player spaceship model!
        {
            Destroy(other.gameObject); //Destroy player spaceship
            Destroy(gameObject); //Destroy enemy spaceship


            Instantiate(projectile1, other.transform.position, other.transform.rotation); // Instantiate monster fx

            Instantiate(projectile, transform.position, transform.rotation); // Instantiate monster fx

            SpawnerScript.GamePause = true; // Say game is paused
            SpawnerScript.gameEnd = true; // Say game has ended
            // Needs an active object named resultG1, or Find returns null and this line throws.
            GameObject.Find("resultG1").renderer.material.mainTexture = newTexture;
        }
    }
}
