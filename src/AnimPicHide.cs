using UnityEngine;

/// <summary>
/// Alpha fades 0 to 1 and back once per second.
/// </summary>
public class AnimPicHide : MonoBehaviour {

	public UISlicedSprite pic;
	public float pica = 0;
	public float timea;
	// Use this for initialization
	void Start () {
		pica = 0;
		timea = Time.time;
	
	}
	
	// Update is called once per frame
	void Update () {

		pica = Mathf.PingPong(Time.time * 2.0f, 1.0f);
	
				pic.color = new Color(1f,1f,1f,pica);


	}

	void reset(){

	




	
	}
}
