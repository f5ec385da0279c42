using UnityEngine;

/// <summary>
/// Ghost pickup scored on SpawnerScript.enemyKill.
/// </summary>
[System.Serializable]
public class onTrigger3 : MonoBehaviour
{
    public GameObject projectile;

    public virtual void OnTriggerStay(Collider other) // Called while an object stays in this TRIGGER
    {
        if ((other.tag) == ("Player")) // Adjust this tag in case of new Player spaceship model!
        {

            Instantiate(projectile, transform.position, transform.rotation); // Instantiate monster fx
            // OnTriggerStay fires each physics step while overlapping; destroying the ghost ends
            // the scoring.
            SpawnerScript.enemyKill = SpawnerScript.enemyKill + 1;
            Destroy(gameObject); //Destroy enemy spaceship
        }
    }
}
