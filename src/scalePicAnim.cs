using UnityEngine;

public class scalePicAnim : MonoBehaviour {
public UISprite pic;
public float pica;
public bool _lock ;
public AudioClip aram;
	// Use this for initialization
	void Start () {
	
	pica = 0;
	}
	
	// Update is called once per frame
	void Update () {
	if(_lock){
	// Green and blue swing from 0 to 1 and back every 1.33 seconds.
	pica = Mathf.PingPong(Time.time * 1.5f , 1);
	pic.color = new Color (1,pica,pica, 1);
	} else{
	pic.color = new Color (1,1,1, 1);
		}
	}
	/// <summary>
	/// 1 locks, 2 unlocks; other values leave _lock unchanged.
	/// </summary>
	void unlockSkull (int un){
		if(un == 1){
			_lock = true;
			}
		if(un == 2){
			_lock = false;
			}
		}
	}
