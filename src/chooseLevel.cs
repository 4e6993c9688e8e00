/*
 * Attaches empty Start and Update callbacks to its object and does nothing else.
 */
using UnityEngine;

[System.Serializable]
public class chooseLevel : MonoBehaviour {
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	}
}
