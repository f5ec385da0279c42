using UnityEngine;

/// <summary>
/// Round state of G3a; a new round starts with the scene.
/// </summary>
[System.Serializable]
public class SpawnerScript2 : MonoBehaviour
{
    public static bool gameEnd;
    public static int enemyKill;

    public virtual void Start()
    {
        gameEnd = false;
        enemyKill = 0;
    }
}
