/*
 * Vibrates the device once at start and turns to face the object tagged "player" every frame. When
 * JellyDie is called with 1, it spawns deadEff here and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class PiclookCam : MonoBehaviour {

	private  GameObject _player ;
	public  GameObject deadEff ;

	public virtual void  Start (){
		Handheld.Vibrate ();
	}

	public virtual void  Update (){
		_player = GameObject.FindWithTag("player");
		if (_player != null) transform.LookAt(_player.transform);
	}

	public virtual void JellyDie (int di ){
		if (di == 1) {
			Instantiate (deadEff,transform.position,transform.rotation);
			Destroy (gameObject);
		}
	}
}
