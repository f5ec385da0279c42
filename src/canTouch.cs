/*
 * Turns each new touch into a click: a ray from this object's camera through the touch point sends
 * OnMouseDown to the first collider it hits.
 */
using UnityEngine;

[System.Serializable]
public class canTouch : MonoBehaviour
{
    public virtual void Update()
    {
        RaycastHit hit;
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Input.GetTouch(i).phase == TouchPhase.Began)
            {
                // Construct a ray from the current touch coordinates
                Ray ray = camera.ScreenPointToRay(Input.GetTouch(i).position);
                if (Physics.Raycast(ray, out hit))
                    hit.transform.gameObject.SendMessage("OnMouseDown");
            }
        }
    }
}
