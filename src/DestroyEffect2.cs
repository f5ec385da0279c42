using System.Collections;
using UnityEngine;

[System.Serializable]
public class DestroyEffect2 : MonoBehaviour
{
    public GameObject cm3;

    /// <summary>
    /// all scripts in particle missil in G3
    /// </summary>
    public DestroyEffect2()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
        if ((Input.GetKeyDown(KeyCode.X)) || (Input.GetKeyDown(KeyCode.Z)) || (Input.GetKeyDown(KeyCode.C)))
        {
            Destroy(gameObject);
        }
    }

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(3);
        // Shows cm3 after 3 s and removes this effect 1 s later; a key press before 3 s skips cm3.
        cm3.SetActive(true);
        yield return new WaitForSeconds(1);
        Destroy(gameObject);
    }
}
