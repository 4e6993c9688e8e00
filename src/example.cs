/*
 * Starts a new Example coroutine every frame, and each one prints 1, 2, 5 and 3, with waits of
 * one, one and three seconds between them.
 */
using UnityEngine;
using System.Collections;

public class example : MonoBehaviour {
 
	void Update () {
		StartCoroutine(Example());
	}
 
	IEnumerator Example () {
		print(1);
		yield return new WaitForSeconds(1);
		print(2);
		yield return new WaitForSeconds(1);
		print(5);
		yield return new WaitForSeconds(3);
		print(3);
	}
}
