/*
 * Fades a full-screen texture in from transparent as soon as the scene starts, and loads the
 * "lose" scene once the texture is fully opaque.
 */
using UnityEngine;

[System.Serializable]
public class GoalLose : MonoBehaviour {
	
	public  Texture2D fadeOutTexture ;
	public  float fadeSpeed = 0.3f  ;
	public  int drawDepth = -1000  ;
	public  float alpha ;
	private  int fadeDir = 1  ;
	private  bool on ;

	public virtual void  OnGUI (){
		alpha += (fadeDir * fadeSpeed) * Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		
		// Clamp01 lets alpha reach exactly 1. At the default fadeSpeed of 0.3, that takes about
		// 3.3 seconds.
		if(alpha == 1) {
			Application.LoadLevel ("lose");
		}
		
		var  color =  GUI.color;
		color.a = alpha;
		GUI.color = color;
		
		GUI.depth = drawDepth;
		
		GUI.DrawTexture (new Rect(0,0,2500,2500), fadeOutTexture);
	}

	public virtual void  fadeIn (){
		fadeDir = 1;
	}
	public virtual void  fadeOut (){
		fadeDir = -1;
	}
	
	public virtual void  Start (){
		alpha = 0;
		fadeIn();
	}
}
