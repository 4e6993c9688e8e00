/*
 * Detects shaking of the device while an object tagged jellyHob exists. Each physics step it
 * subtracts a low-pass filtered accelerometer reading from the raw reading, and counts every axis
 * whose difference reaches 0.7. After 20 counts it hides picshake and sends JellyDie to that
 * object. The count resets whenever no such object is found.
 */
using UnityEngine;

[System.Serializable]
public class iphoneShake : MonoBehaviour {

public float LowPassKernelWidthInSeconds = 1.0f;
private GameObject _jelly;
public int sentDie;
private float AccelerometerUpdateInterval = 1.0f / 60.0f;
private float LowPassFilterFactor;
public GameObject picshake;
private Vector3 lowPassValue = Vector3.zero;
private Vector3 IphoneAcc = Vector3.zero;
private Vector3 IphoneDeltaAcc = Vector3.zero;

public iphoneShake()
{
 LowPassFilterFactor = AccelerometerUpdateInterval / LowPassKernelWidthInSeconds;
}

Vector3 LowPassFilter(Vector3 newSample)
{
 lowPassValue = Vector3.Lerp(lowPassValue, newSample, LowPassFilterFactor);
 return lowPassValue;
}

void Awake() {
 // Recomputed here because Inspector values for LowPassKernelWidthInSeconds are applied after the
 // constructor runs. With the defaults the factor is 1/60 ≈ 0.0167.
 LowPassFilterFactor = AccelerometerUpdateInterval / LowPassKernelWidthInSeconds;
    	picshake.SetActiveRecursively(false);
}

void FixedUpdate() {
   	_jelly = GameObject.FindWithTag("jellyHob");
    IphoneAcc = Input.acceleration;
    // The filtered value moves only about 1.7% toward each new sample, so a sudden jerk shows up
    // almost entirely in this delta.
    IphoneDeltaAcc = IphoneAcc - LowPassFilter(IphoneAcc);
    if(GameObject.FindWithTag("jellyHob")){
    	picshake.SetActiveRecursively(true);
    	// Each axis at or above 0.7 adds one, so a single step can add up to 3. For example, seven
    	// steps with two strong axes give 14.
    	if(Mathf.Abs(IphoneDeltaAcc.x) < 0.7){}else{sentDie++;}
    	if(Mathf.Abs(IphoneDeltaAcc.y) < 0.7){}else{sentDie++;}
    	if(Mathf.Abs(IphoneDeltaAcc.z) < 0.7){}else{sentDie++;}
    } else sentDie = 0;
    Die();
}

void Die () {
    // The threshold can only be reached while a jellyHob object exists, because the counter is
    // cleared in any step that finds none.
    if (sentDie >= 20) { 
    	sentDie = 0;
    	picshake.SetActiveRecursively(false);		
    	_jelly.SendMessage ("JellyDie",1);		
    }
}
}
