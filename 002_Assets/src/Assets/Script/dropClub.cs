using UnityEngine;

[System.Serializable]
public class dropClub : MonoBehaviour {


	public dropClub () {
                     
        
     
	}

	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
	
		transform.Translate (0.15f,6* Time.deltaTime,0.05f*Btwalk.directionhit * -1 ,Space.World);
		
		float NewRotation = transform.eulerAngles.z + 20  ;
	 			var RotNow = transform.eulerAngles;
				RotNow.z = NewRotation;
				transform.eulerAngles = RotNow ;	 
	
		
	}
}
