using UnityEngine;

public class store : MonoBehaviour {
	
}
