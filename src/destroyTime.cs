using UnityEngine;

[System.Serializable]
public class destroyTime : MonoBehaviour {


	public destroyTime () {
                     
        
     
	}

	// Use this for initialization
	public void Start () {
		
		
		
	}
	
	// Update is called once per frame
	public void Update () {
		Destroy(gameObject, timecount);
		
	}
	
	/// <summary>
	/// Lifetime in seconds. At zero the object is destroyed at the end of its first frame.
	/// </summary>
	public float timecount;
	
}
