using UnityEngine;

public class OBVOVANDemo_BulletDestroyer : MonoBehaviour {
	/// <summary>
	/// Seconds since spawn, starting at zero; the bullet destroys itself once this passes 1.2.
	/// </summary>
	float LIfeTime;
	void Update () {
		LIfeTime += Time.deltaTime;
		if (LIfeTime > 1.2f) {
			Destroy (this.gameObject);
	}
	}	
}
