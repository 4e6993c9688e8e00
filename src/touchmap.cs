/*
 * Pans a map object with one-finger drags and tints a light by the local hour. Each Update first
 * clamps the position to a fixed x and z rectangle, then moves the object on a drag only when a
 * touch lies over State1GUI and none of the objects named state1 to state7 exist. Disscript lets
 * other code switch panning on or off through speeds. Start launches Updatetime, which loops while
 * the component runs and recolours the light every 0.2 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class touchmap : MonoBehaviour {
	bool active=true;
	public GameObject lights;
	public bool touchState1;
	public GUITexture State1GUI;
	public float speeds=0.1f;
	public GUIText textMesh;
	
	[System.NonSerialized]
	public static float customWidth = 1024;
	
	//custom screen height
	[System.NonSerialized]
	public static float customHeight = 768;
	public static Rect scaledRect(float x, float y, float width, float height)
	{
		x = (x * Screen.width) / customWidth;
		y = (y * Screen.height) / customHeight;
		width = (width * Screen.width) / customWidth;
		height = (height * Screen.height) / customHeight;
		Rect r = new Rect(x, y, width, height);
		return r;
		
	}
	
	
	
	
	void Awake(){
		// Overrides any inspector value with 0.1.
		speeds = 0.1f;
		}
	void Update () {
		Vector3 clamped = transform.position;
		// Clamping runs before the move, so a drag can carry the object past the bounds until the
		// next frame pulls it back.
		clamped.x=	Mathf.Clamp(transform.position.x,-10.2964f,70.94967f);
		transform.position = clamped;
		clamped = transform.position;
		clamped.z=	Mathf.Clamp(transform.position.z,-40,37.14616f);
		transform.position = clamped;

		// Each touch overwrites touchState1, so the last touch decides; with no touches the
		// previous value stays.
		foreach(Touch touch in Input.touches){
			touchState1=State1GUI.HitTest(touch.position);
		}
		if(Input.touchCount > 0)
			if (Input.GetTouch (0).phase == TouchPhase.Moved&&touchState1&&
				!GameObject.Find ("state1")&&!GameObject.Find ("state2")&&
				!GameObject.Find ("state3")&&!GameObject.Find ("state4")&&
				!GameObject.Find ("state5")&&!GameObject.Find ("state6")&&
				!GameObject.Find ("state7")) {
				Vector3 d = Input.GetTouch (0).deltaPosition;
				// A drag of (10, -5) pixels with speeds 0.1 moves the object -1 on local x and
				// +0.5 on local z.
				transform.Translate(-d.x*speeds,0,-d.y*speeds);
			}

	}
	/// <summary>
	/// 1 restores 0.1, 2 stops panning; any other value leaves speeds unchanged.
	/// </summary>
	public void Disscript(int close2){
		if(close2==1)
		speeds=0.1f;
		if(close2==2)
		speeds=0;
		}
	 public IEnumerator Updatetime(){
		
		while (true) {
			// HH yields 00 to 23: hours 19-23 and 0-6 give black, 13-18 orange, 7-12 white.
			int hour = int.Parse (System.DateTime.Now.ToString ("HH"));
			if (hour > 18 && hour <= 24)
				lights.light.color = new Color (0, 0, 0);
			if (hour >= 13 && hour <= 18)
				lights.light.color = new Color (1, 0.6f, 0.2f);
			if (hour > 6 && hour <= 12)
				lights.light.color = new Color (1, 1, 1);
			if (hour >= 0 && hour <= 6)
				lights.light.color = new Color (0, 0, 0);
			yield return new WaitForSeconds (0.2f);
		}
	}
	void Start () {
		StartCoroutine (Updatetime());
		}

}
