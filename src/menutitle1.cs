/*
 * Logs click when it receives the OnVitabarBasicClicked message.
 */
using UnityEngine;

[System.Serializable]
public class menutitle1 : MonoBehaviour {
void OnVitabarBasicClicked ()
					 {
	                      Debug.Log("click");
    					 }

}
