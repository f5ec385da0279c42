using UnityEngine;

/// <summary>
/// Round state of G3; a new round starts with the scene. enemy1 moves while GamePause is true.
/// </summary>
[System.Serializable]
public class SpawnerScriptG3 : MonoBehaviour
{
    public static bool GamePause;
    public static bool gameEnd;
    public static int enemyKill;
    public static bool win;

    public virtual void Start()
    {
        GamePause = true;
        gameEnd = false;
        enemyKill = 0;
    }
}
