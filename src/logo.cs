/*
 * Shows a full-screen texture and begins fading it out after two seconds, then loads the
 * ChooseLanguage scene. Alpha starts at 1 and drops by fadeSpeed per second, so at 0.3 the fade
 * lasts about 3.3 seconds.
 */
using UnityEngine;

[System.Serializable]
public class logo : MonoBehaviour {

	public Texture fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public int valueDis;
	public int drawDepth = -1000;
	public float alpha = 1.0f;
	private int fadeDir = -1;
	
		public static float customWidth = 1024;
		public static float customHeight = 768;
	
		/// <summary>
		/// Maps a rect from the 1024x768 design space to the current screen. On a 2048x1536 screen,
		/// (0,0,1024,768) becomes (0,0,2048,1536).
		/// </summary>
		public static Rect scaledRect(float x, float y, float width, float height){
			 x = x * Screen.width / customWidth;
			 y = y * Screen.height / customHeight;
			 width = width * Screen.width / customWidth;
			 height = height * Screen.height / customHeight;
			Rect r = new Rect(x, y, width, height);
			return r;
		}
	
	void OnGUI()
	{
		if(Time.time <= 2){}else{
		 alpha += fadeDir * fadeSpeed * Time.deltaTime;	
		}
		// Checked before clamping, since the subtraction can push alpha below 0.
		if(alpha<=0)
		Application.LoadLevel("ChooseLanguage");
		
		alpha = Mathf.Clamp01(alpha);
		Color guiColor = GUI.color;
		guiColor.a = alpha;
		GUI.color = guiColor;
		
		GUI.depth = drawDepth;
		GUI.DrawTexture(scaledRect(0, 0, customWidth, customHeight), fadeOutTexture);
	}
		
	void fadeIn() {
		{
			fadeDir = -1;		
		}
	}
	void fadeOut() {
		{
			fadeDir = 1;		
		}
	}
	void Start () {
		alpha = 1;
		fadeIn();
	}
	
	void Awake () {
		
	}
}
