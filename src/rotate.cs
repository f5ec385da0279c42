/*
 * Spins 100 degrees per frame about world up, plus a frame-time-scaled nudge about local X.
 */
using UnityEngine;

[System.Serializable]
public class rotate : MonoBehaviour
{
  public virtual void Update()
  {
    transform.Rotate(Vector3.right * Time.deltaTime);
    transform.Rotate(Vector3.up * 100, Space.World);
  }
}
