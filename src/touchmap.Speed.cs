/*
 * Adds a speed field, defaulting to 0.1, to the partial touchmap component.
 */
using UnityEngine;

public partial class touchmap : MonoBehaviour {




	public float speed = 0.1f;


}
