using UnityEngine;

/// <summary>
/// Round state of G1; a new round starts with the scene, with the enemies free to move.
/// </summary>
[System.Serializable]
public class SpawnerScript : MonoBehaviour
{
    public static bool GamePause;
    public static bool gameEnd;
    public static int enemyKill;

    public virtual void Start()
    {
        GamePause = false;
        gameEnd = false;
        enemyKill = 0;
    }
}
