/*
 * Removes the bolt one second after fireTime with the far sound, or on its first trigger or
 * collision contact with the near sound.
 */
using UnityEngine;

[System.Serializable]
public class LaserBoltController : MonoBehaviour {

	public  float fireTime ;
	public  AudioSource nearExplosionSound ;
	public  AudioSource farExplosionSound ;
	private  bool isExploding ;

	public virtual void  Update (){
		
		if (Time.time - fireTime > 1) {
			farExplosionSound.Play();
			Destroy(gameObject);
		}
	}

	public virtual void  OnTriggerEnter ( Collider other  ){
		
		// Destroy takes effect only at the end of the frame, so this flag stops a second contact
		// callback in that frame from playing the sound again.
		if (isExploding) return;
		
		isExploding = true;
		nearExplosionSound.Play();
		Destroy(gameObject);
	}
	
	public virtual void  OnCollisionEnter ( Collision other  ){
		
		if (isExploding) return;
		
		isExploding = true;
		nearExplosionSound.Play();
		Destroy(gameObject);
	}
}
