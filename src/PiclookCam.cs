using UnityEngine;

[System.Serializable]
public class PiclookCam : MonoBehaviour {

	private  GameObject _cam ;
	public  GameObject deadEff ;

	public virtual void  Start (){
		Handheld.Vibrate ();
	}

	public virtual void  Update (){
		_cam = GameObject.FindWithTag("player");
		if (_cam != null) transform.LookAt(_cam.transform);
	}

	public virtual void JellyDie (int di ){
		if (di == 1) {
			Instantiate (deadEff,transform.position,transform.rotation);
			Destroy (gameObject);
		}
	}
}
