/*
 * Destroys its game object once accumulated frame time passes 1.2 seconds.
 */
using UnityEngine;

public class OBVOVANDemo_BulletDestroyer : MonoBehaviour {
	float LifeTime;
	void Update () {
		LifeTime += Time.deltaTime;
		if (LifeTime > 1.2f) {
			Destroy (this.gameObject);
	}
	}	
}
