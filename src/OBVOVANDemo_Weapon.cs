using UnityEngine;

/// <summary>
/// 무기를 표현하는 스크립트
/// </summary>
public class OBVOVANDemo_Weapon : MonoBehaviour {
	public GameObject MyBullet;				// 총알 게임오브젝트
	public Transform Muzzle;					
	private float ReadyTime;

	void Update () {
	
	}

	// 발사하는 함수 
	public void Shooting(){
		ReadyTime += Time.deltaTime;
		// Fires at most one bullet per 0.15 seconds of calls; elapsed time only accumulates while
		// Shooting is called.
		if (ReadyTime > 0.15f) {
			GameObject Nbullet =  (GameObject)Instantiate (MyBullet, Muzzle.position, Muzzle.rotation); // 총알을 생성
			// Velocity is 100 units along the muzzle's local forward axis; MyBullet needs a
			// Rigidbody.
			Nbullet.rigidbody.velocity = (Muzzle.transform.TransformDirection (Vector3.forward * 100.0f));		// 물리 속도를 부여함
			ReadyTime = 0;
		}
	}
}
