using UnityEngine;

/// <summary>
/// Same as onTriggerG3a, but scores on SpawnerScript2.enemyKill.
/// </summary>
[System.Serializable]
public class onTriggerG3a1 : MonoBehaviour
{
    public GameObject projectile;

    /// <summary>
    /// when the player report a ghost in G3a
    /// </summary>
    public virtual void OnTriggerStay(Collider other) // Called while an object stays in this TRIGGER
    {
        if ((other.tag) == ("Player")) // Adjust this tag in case of new Player spaceship model!
        {

            Instantiate(projectile, transform.position, transform.rotation); // Instantiate monster fx
            // Scores once per ghost, on the first Player-tagged overlap, because the ghost is then
            // destroyed.
            SpawnerScript2.enemyKill = SpawnerScript2.enemyKill + 1;
            Destroy(gameObject); //Destroy enemy spaceship
        }
    }
}
