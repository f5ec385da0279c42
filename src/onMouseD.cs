using UnityEngine;

[System.Serializable]
public class onMouseD : MonoBehaviour
{
    public GameObject abc;
    // Use this for initialization
    public virtual void Start()
    {

    }

    // Update is called once per frame
    public virtual void Update()
    {

    }
	/// <summary>
    /// Decttects if the mouse clicked on it
    /// </summary>
    public virtual void OnMouseDown()
    {
        // Also reached from canTouch on a touch; OnMouseDown needs a collider on this object.
        abc.SetActive(false);
    }
}
