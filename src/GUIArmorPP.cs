/*
 * Draws a thin GUITexture bar whose width is the last value passed to Armorpp. Update rewrites the
 * pixel inset every frame at a fixed position with a height of 3.6.
 */
using UnityEngine;

[System.Serializable]
public class GUIArmorPP : MonoBehaviour {

	private float slot;
	private float hpGUI;
	[System.NonSerialized]
	public static float customWidth  = 1024;
	[System.NonSerialized]
	public static float customHeight = 768;

	public virtual void  Start (){
	}

	public virtual void  Update (){
		guiTexture.pixelInset = new Rect (-376.75f,216.6f,hpGUI,3.6f);
	}

	/// <summary>
	/// Maps a rect designed for 1024x768 to the current screen. For example, x 512 on a
	/// 2048-pixel-wide screen becomes 1024.
	/// </summary>
	public static Rect  scaledRect ( float x ,  float y ,  float width ,  float height  ) {
		x *= Screen.width  / customWidth;
		y *= Screen.height / customHeight;
		width  *= Screen.width  / customWidth;
		height *= Screen.height / customHeight;
		
		var rect = new Rect(x,y,width,height);
		
		return rect;
	}
	
	public virtual void Armorpp ( float point  ){
		hpGUI = point;
	}

}
