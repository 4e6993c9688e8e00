using UnityEngine;

[System.Serializable]
public class camshake : MonoBehaviour {

	public  float shakeInt = 50.0f  ;
	public  float decrease = 5.0f  ;
	public  float magnitude = 5.0f  ;
	
	public virtual void  Update (){
		if (shakeInt < 0)shakeInt = 0;
		if (shakeInt != 0)shakeInt -= 1 * decrease * shakeInt * Time.deltaTime;
		
		var relcam  =  Camera.main.transform;
		if(shakeInt > 0)
		{
			var rotation = relcam.rotation;
			rotation.x += Random.Range (-magnitude*shakeInt,magnitude*shakeInt);
			relcam.rotation = rotation;
			rotation = relcam.rotation;
			rotation.y += Random.Range (-magnitude*shakeInt,magnitude*shakeInt);
			relcam.rotation = rotation;
			rotation = relcam.rotation;
			rotation.z += Random.Range (-magnitude*shakeInt,magnitude*shakeInt);
			relcam.rotation = rotation;
		}
	}
}
