/*
 * Each frame, reads the main camera's aspect ratio, picks a design resolution and a vertical
 * position for this object, and then sizes the attached GUITexture's pixel inset from that
 * resolution.
 */
using UnityEngine;

[System.Serializable]
public class sizeScreen : MonoBehaviour {
	
	/// <summary>
	/// Static, so the resolution chosen in Update is shared by scaledRect calls and by all
	/// sizeScreen instances.
	/// </summary>
	public static float customWidth = 1024;
	public static float customHeight= 768;
	public Vector2 size;
	public Vector2 Pos;
	public static Rect scaledRect(float x, float y, float width, float height){
			 x = x * Screen.width / customWidth;
			 y = y * Screen.height / customHeight;
			 width = width * Screen.width / customWidth;
			 height = height * Screen.height / customHeight;
			Rect r = new Rect(x, y, width, height);
			return r;
		}
	// Use this for initialization
	void Awake () {
	
	}
	
	void Update () { 
	   Camera c = (Camera)GameObject.FindWithTag("MainCamera").GetComponent(typeof(Camera));
		   
	    // Aspect up to 1.35 (4:3 is about 1.33) uses 1024x768 and y 0.08. Above 1.4 up to 1.6 uses
	    // 960x640 and y 0.155, and above 1.6 uses 960x640 and y 0.2. Aspects between 1.35 and 1.4
	    // change nothing and keep the previous values.
	    if(c.aspect <= 1.35f){
		  customWidth = 1024;
	      customHeight = 768;
		  Vector3 position = transform.position;
		  position.y = 0.08f;
		  transform.position = position;
		}
		
		if(c.aspect > 1.4f && c.aspect<=1.6f){
		  customWidth = 960;
	      customHeight = 640;
		  Vector3 position = transform.position;
		  position.y = 0.155f;
		  transform.position = position;
		}
		if(c.aspect >1.6f){
		  customWidth = 960;
	      customHeight = 640;
		  Vector3 position = transform.position;
		  position.y = 0.2f;
		  transform.position = position;
		  
		}
		
		// With 960x640 on a 960x640 screen this gives a 180x180 inset at (770, -108.3).
		guiTexture.pixelInset = scaledRect((customWidth-190),(customHeight-748.3f),180,180);
	}
}
