/*
 * Loads the 1-Loading scene when the primary mouse button goes down over this object's GUITexture,
 * using the pointer's screen position.
 */
using UnityEngine;

[System.Serializable]
public class clickGUItexture2 : MonoBehaviour
{
    // Update is called once per frame
    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (guiTexture.HitTest(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0)))
            {
                Application.LoadLevel("1-Loading");
            }
        }
    }
}
