/*
 * Loads scene G3a when a left mouse press falls inside this object's GUITexture, tested at the
 * press position with depth 0.
 */
using UnityEngine;

[System.Serializable]
public class clickGUItexture : MonoBehaviour
{
    // Update is called once per frame
    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (guiTexture.HitTest(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0)))
            {
                Application.LoadLevel("G3a");
            }
        }
    }
}
