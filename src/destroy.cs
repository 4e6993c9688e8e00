using UnityEngine;

[System.Serializable]
public class destroy : MonoBehaviour {


	public destroy () {
                     
        
     
	}

	// Use this for initialization
	public void Start () {
		
		
		
	}
	
	// Update is called once per frame
	public void Update () {
		// Removal is scheduled 0.2 seconds out, so the object lasts about that long after its
		// first Update.
		Destroy(gameObject, 0.2f);
		
	}
	
}
