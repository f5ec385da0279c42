/*
 * Repeats a show-and-hide cycle: Update starts WaitSeconds while hey and SpawnerScript1.GameStart
 * hold, coin appears, then Item; OnTriggerStay collects Item during its window, otherwise
 * WaitSecondsAdd hides it.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Enemyup : MonoBehaviour
{
    public GameObject coin;
    public GameObject Item;
    public bool hey = true;
    public bool again = true;
    public bool canCollect;
    public GameObject projectile;
    public virtual void Update()
    {
        if (hey && SpawnerScript1.GameStart)
            StartCoroutine(WaitSeconds());
    }
    /// <summary>
    ///  our enemy "spawner"
    /// </summary>
	public virtual IEnumerator WaitSeconds()
    {
        // Cleared first so Update does not start another coroutine on the next frame.
        hey = false;
        int randomWait = Random.Range(3, 12);
        // Integer Range excludes its maximum, so randomWait is 3 to 11 and randomAgain is always
        // 1.
        int randomAgain = Random.Range(1, 2);
        print("warte" + randomWait + " Sekunden");
        yield return new WaitForSeconds(randomWait);
        coin.SetActive(true);
        yield return new WaitForSeconds(3);
        again = true;
        Item.SetActive(true);
        coin.SetActive(false);
        canCollect = true;

        yield return new WaitForSeconds(randomAgain);
        WaitSecondsAdd();
    }
    /// <summary>
    /// hide enemy if it has't be killed
    /// </summary>
	public virtual void WaitSecondsAdd()
    {
        if (again)
        {
            hey = true;
            canCollect = false;
            Item.SetActive(false);
        }
    }
    /// <summary>
    /// when enemy report player
    /// </summary>
	public virtual void OnTriggerStay(Collider other)
    {
        if (canCollect)
        {
            Item.SetActive(false);
            // again = false makes the running coroutine's WaitSecondsAdd skip hiding, and hey lets
            // Update start the next cycle at once.
            again = false;
            hey = true;
            canCollect = false;
            Instantiate(projectile, coin.transform.position, transform.rotation); // Instantiate monster fx
            SpawnerScript1.enemyKill = SpawnerScript1.enemyKill + 1;

        }
    }
}
