/*
 * Scrolls the main texture's y offset; with the defaults the offset starts at -1 and rises 0.1 a
 * second.
 */
using UnityEngine;

public class waterspool : MonoBehaviour {
	
	
	public float waveOn;
	
	public float valueVelocity = 0.1f;
	public int speed = 1;
	
	void Start () {
	
	waveOn = 1;
	
	}
	
	void Update () {
	
		waveOn -=  1 * Time.deltaTime * valueVelocity;
	
		float normalizedOffset = -speed * waveOn; 
		renderer.material.SetTextureOffset("_MainTex", new Vector2(0, normalizedOffset));
	}
}
