using UnityEngine;

public class GUIHPBoss : MonoBehaviour {

	public float hpGUI;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		guiTexture.pixelInset = new Rect (0, 0, 0, 0);

		}

	/// <summary>
	/// Stores boss health sent by message in hpGUI.
	/// </summary>
	void hpBoss(float point){

		hpGUI = point;
		

	
		}
}
