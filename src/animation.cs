using UnityEngine;
using System.Collections;

public class animation : MonoBehaviour {
public float FPS;
	private float secondsToWait;
	public bool Loop;
	public Texture[] frames; 
	private int currentFrame;
	// Use this for initialization
	void Start () {
		currentFrame = 0;
		// FPS must be above zero; zero makes the wait infinite.
		secondsToWait = 1.0f/FPS;
		StartCoroutine(Animate());
	}
	
	/// <summary>
	/// Each call shows one frame and starts the next call, so frames advance once per 1/FPS
	/// seconds.
	/// </summary>
	IEnumerator Animate(){
		bool stop=false;
		// if we are on the last frame the loop back to the first frame
		if(currentFrame >= frames.Length){
			if(!Loop) {
				stop=true;
			} else {
				currentFrame=0;
			}
		}
		yield return new WaitForSeconds(secondsToWait);
		if(stop) {
			yield break;
		}
		renderer.material.mainTexture = frames[currentFrame];
		currentFrame ++;
		if(!stop) {
			StartCoroutine(Animate());
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Reparented every frame so the effect follows the main camera.
		transform.parent = GameObject.FindWithTag("MainCamera").transform;
	}
}
