using System.Collections;
using UnityEngine;

/// <summary>
/// The effect removes itself after one second, or at once when X, Z or C is pressed.
/// </summary>
[System.Serializable]
public class DestroyEffect : MonoBehaviour
{
    /// <summary>
    /// all scripts in particle missil in G1
    /// </summary>
    public DestroyEffect()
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
        yield return new WaitForSeconds(1);
        Destroy(gameObject);
    }
}
