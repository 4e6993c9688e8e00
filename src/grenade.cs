using UnityEngine;

public class grenade : MonoBehaviour {
	
	
	public GameObject Grenade;
	public float Speed = 10.0f;
	public float damage = 9999;




	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{

		
	}
	/// <summary>
	/// Only deploy 1 vibrates, spawns Grenade here and removes this object; other values do
	/// nothing.
	/// </summary>
	void  DeployG ( int deploy  )
	{
		if(deploy==1)
		{
			Handheld.Vibrate ();
		Instantiate(Grenade,transform.position,transform.rotation);
		Destroy(gameObject);
		}
		}

}
