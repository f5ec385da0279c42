using System.Collections;
using UnityEngine;

/// <summary>
/// Falls for one second, then Vanish removes it; Player contact before that ends the G3 game.
/// </summary>
[System.Serializable]
public class OnTriggerG3 : MonoBehaviour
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
        // 1 to 6, so a point spawns only on 6.
        randomWait = Random.Range(1, 7);
        StartCoroutine(Vanish());
    }

    public virtual void Update()
    {

        float speed = 20 * Time.deltaTime;
        transform.position -= new Vector3(0, speed, 0);
    }
	/// <summary>
    /// when an enemy report player in G3
    /// </summary>
    public virtual void OnTriggerEnter(Collider other) // Called when an object enters this TRIGGER
    {
        if ((other.tag) == ("Player")) // Adjust this tag in case of new Player spaceship model!
        {
            Destroy(other.gameObject); //Destroy player spaceship
            // Destroying the object also stops Vanish, so no point and no second effect follow.
            Destroy(gameObject); //Destroy enemy spaceship


            Instantiate(projectile1, other.transform.position, other.transform.rotation); // Instantiate monster fx

            Instantiate(projectile, transform.position, transform.rotation); // Instantiate monster fx

            SpawnerScriptG3.gameEnd = true; // Say game has ended
        }

    }

    public virtual IEnumerator Vanish()
    {
        yield return new WaitForSeconds(1);
        // Destroy waits until the frame ends, so transform below still holds the last position.
        Destroy(gameObject); //Destroy enemy spaceship
        if (randomWait > 5)
        {
            Instantiate(point, transform.position, transform.rotation); // Instantiate monster fx
        }


        Instantiate(projectile, transform.position, transform.rotation); // Instantiate monster fx


    }
}
