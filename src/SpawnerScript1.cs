using UnityEngine;

/// <summary>
/// Round state of G2; a new round starts with the scene, and Enemyup's cycle with it.
/// </summary>
[System.Serializable]
public class SpawnerScript1 : MonoBehaviour
{
    public static bool GameStart;
    public static int enemyKill;

    public virtual void Start()
    {
        GameStart = true;
        enemyKill = 0;
    }
}
