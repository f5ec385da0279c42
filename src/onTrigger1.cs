using System.Collections;
using UnityEngine;

[System.Serializable]
public class onTrigger1 : MonoBehaviour
{
    public GameObject projectile;
    public GameObject projectile1;
    public GameObject point;
    public Texture newTexture;

    public int randomWait;

    // Use this for initialization
    public virtual IEnumerator Start()
    {
        // Integer Random.Range excludes the upper bound, so randomWait is 1 to 3 and is only
        // printed.
        randomWait = Random.Range(1, 4);
        print("warte" + randomWait + " Sekunden");
        // The collider is not a trigger during the first second, so OnTriggerEnter cannot fire
        // right after spawn.
        yield return new WaitForSeconds(1);
        collider.isTrigger = true;
    }

    public virtual void OnTriggerEnter(Collider other) // Called when an object enters this TRIGGER
    {
        if ((other.tag) == ("boom")) // Adjust this tag in case of new Player spaceship model!
        {
            Instantiate(point, transform.position, transform.rotation);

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

            // False is the halt value here, because enemy1 moves only while GamePause is true.
            SpawnerScriptG3.GamePause = false; // Stop enemy movement
            SpawnerScriptG3.gameEnd = true; // Say game has ended
            // A Player hit always records a loss; a boom hit leaves win unchanged.
            SpawnerScriptG3.win = false;
        }
    }
}
