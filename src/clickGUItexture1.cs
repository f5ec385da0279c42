/*
 * Loads the watchBox scene when a left mouse click lands inside this object's GUITexture,
 * hit-tested at the click's screen position.
 */
using UnityEngine;

[System.Serializable]
public class clickGUItexture1 : MonoBehaviour
{
    // Update is called once per frame
    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (guiTexture.HitTest(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0)))
            {
                Application.LoadLevel("watchBox");
            }
        }
    }
}
