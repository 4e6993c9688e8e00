/*
 * Holds a static loading flag and a loading texture; its drawing method is empty.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour {		
	public static bool loading_on;
	public Texture2D Loading_Screen;
	void OnGUI(){
	}
}
