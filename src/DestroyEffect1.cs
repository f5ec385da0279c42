using System.Collections;
using UnityEngine;

/// <summary>
/// Same as DestroyEffect except for a five-second lifetime; X, Z or C still end it early.
/// </summary>
[System.Serializable]
public class DestroyEffect1 : MonoBehaviour
{
    /// <summary>
    /// all scripts in particle missil in G2
    /// </summary>
    public DestroyEffect1()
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
        yield return new WaitForSeconds(5);
        Destroy(gameObject);
    }
}
