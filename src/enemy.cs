using UnityEngine;

/// <summary>
/// Chases the object named PlayerTOP while SpawnerScript.GamePause is false.
/// </summary>
[System.Serializable]
public class enemy : MonoBehaviour
{
    /* 
     * Speed of the enemy spaceship
     */
    public int MoveSpeed = 10;

    /* 
     * MaxDist: maximum distance to the player spaceship
     * MinDist: minimum distance to the player spaceship; closer than this the enemy stops moving
     */
    public int MaxDist = 10;
    public int MinDist = 5;

    public GameObject target;

    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
        if (!SpawnerScript.GamePause)
        {
            // GameObject.Find returns null if no active object is named PlayerTOP.
            target = GameObject.Find("PlayerTOP"); // Follow PlayerTop

            // Look at the target
            transform.LookAt(target.transform); // Turn this LookAt target position
            if (Vector3.Distance(transform.position, target.transform.position) >= MinDist)
            {
                // Scaled by Time.deltaTime: 10 units per second by default, about 0.17 units per
                // frame at 60 frames per second.
                transform.position += transform.forward * MoveSpeed * Time.deltaTime; // Move in forward direction
            }
        }


    }
}
