using UnityEngine;

[System.Serializable]
public class enemy1 : MonoBehaviour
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
        // Moves only while SpawnerScriptG3.GamePause is true; onTrigger1 sets it to false on
        // player contact to stop the chase.
        if (SpawnerScriptG3.GamePause)
        {
            target = GameObject.Find("PlayerTOP"); // Follow PlayerTop

            // Look at the target
            transform.LookAt(target.transform); // Turn this LookAt target position
            if (Vector3.Distance(transform.position, target.transform.position) >= MinDist)
            {
                transform.position += transform.forward * MoveSpeed * Time.deltaTime; // Move in forward direction
            }
        }
        // The checks run in order, so 5 to 15 kills give speed 6 and 16 or more give 10; below 5
        // the inspector value stays.
        if (SpawnerScriptG3.enemyKill>4)
        {
            MoveSpeed = 6;
        }
        if (SpawnerScriptG3.enemyKill>15)
        {
            MoveSpeed = 10;
        }
    }
}
