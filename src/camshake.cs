/*
 * Shakes the main camera with random Euler offsets around the rotation it had at Start. The
 * offsets shrink as shakeInt decays, and the start rotation is restored once shakeInt is no longer
 * positive.
 */
using UnityEngine;

[System.Serializable]
public class camshake : MonoBehaviour {

	public  float shakeInt = 50.0f  ;
	public  float decrease = 5.0f  ;
	public  float magnitude = 5.0f  ;
	private Quaternion originRotation;
	
	public virtual void  Start (){
		originRotation = Camera.main.transform.rotation;
	}
	
	public virtual void  Update (){
		if (shakeInt < 0)shakeInt = 0;
		// The decay is proportional to shakeInt, so it falls exponentially. At 60 fps with
		// decrease 5, a value of 50 becomes about 45.8 after one frame.
		if (shakeInt != 0)shakeInt -= 1 * decrease * shakeInt * Time.deltaTime;
		
		var relcam  =  Camera.main.transform;
		if(shakeInt > 0)
		{
			var rotation = originRotation.eulerAngles;
			// Offsets are added to originRotation each frame instead of accumulating, so the
			// camera jitters around its start pose.
			rotation.x += Random.Range (-magnitude*shakeInt,magnitude*shakeInt) * Time.deltaTime;
			rotation.y += Random.Range (-magnitude*shakeInt,magnitude*shakeInt) * Time.deltaTime;
			rotation.z += Random.Range (-magnitude*shakeInt,magnitude*shakeInt) * Time.deltaTime;
			relcam.eulerAngles = rotation;
		}
		else relcam.rotation = originRotation;
	}
}
