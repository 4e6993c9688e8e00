using UnityEngine;

public partial class store : MonoBehaviour {
	
}
