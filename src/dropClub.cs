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
	
		// Moves in world space; the z drift takes the opposite sign of Btwalk.directionhit.
		transform.Translate (9* Time.deltaTime,6* Time.deltaTime,3* Time.deltaTime*Btwalk.directionhit * -1 ,Space.World);
		
	 			var RotNow = transform.eulerAngles;
				// Spins 1200 degrees per second about z.
				RotNow.z = transform.eulerAngles.z + 1200* Time.deltaTime;
				transform.eulerAngles = RotNow ;	 
	
		
	}
}
