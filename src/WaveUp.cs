using UnityEngine;

public class WaveUp : MonoBehaviour {
	public  float waveOn;
	public float valueVelocity = 0.1f;
	public int speed= 1;
		// Use this for initialization
		void Start () {
		waveOn = 1;
		
		}
		
		// Update is called once per frame
		void Update () {
		// PingPong returns 0 to 0.5 and back every two seconds, so y swings between 0 and 0.75.
		float z = Mathf.PingPong(Time.time * 0.5f , 0.5f);
		Vector3 pos = transform.position;
        pos.y = 1.5f * z;
        transform.position = pos;
		}

}
