using UnityEngine;

[System.Serializable]
public class load : MonoBehaviour
{
  // Use this for initialization
  public virtual void Start()
  {
    // Loads watchBox at once; the scene must be listed in the build settings.
    Application.LoadLevel("watchBox");
  }

  // Update is called once per frame
  public virtual void Update()
  {
  }
}
