using UnityEngine;

/// <summary>
/// Ghost in G3, removed on the first overlap with a Player-tagged collider.
/// </summary>
[System.Serializable]
public class onTriggerG3a : MonoBehaviour
{
    public GameObject projectile;

    /// <summary>
    /// if the player report a ghost in G3
    /// </summary>
    public virtual void OnTriggerStay(Collider other) // Called while an object stays in this TRIGGER
    {
        if ((other.tag) == ("Player")) // Adjust this tag in case of new Player spaceship model!
        {

            Instantiate(projectile, transform.position, transform.rotation); // Instantiate monster fx
            // Counts toward SpawnerScriptG3.enemyKill, which sets enemy1 speed at 5 and at 16
            // kills.
            SpawnerScriptG3.enemyKill = SpawnerScriptG3.enemyKill + 1;
            Destroy(gameObject); //Destroy enemy spaceship
        }
    }
}
