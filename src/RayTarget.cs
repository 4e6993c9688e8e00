/*
 * Reports to the shoot component on the object tagged player whether this trigger overlaps
 * something tagged enemy, Boss or props: enter and stay set AtHitTest true, and exit sets it
 * false.
 */
using UnityEngine;

public class RayTarget : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "enemy" || col.gameObject.tag == "Boss"  || col.gameObject.tag == "props")
		{
			GameObject.FindWithTag("player").GetComponent<shoot>().AtHitTest=true;
		}
		
		
	}
void OnTriggerExit(Collider col)
	{
		if(col.gameObject.tag == "enemy"  || col.gameObject.tag == "Boss"  || col.gameObject.tag == "props")
		{
			GameObject.FindWithTag("player").GetComponent<shoot>().AtHitTest=false;
		}
		
		
	}
	
	/// <summary>
	/// Stay reasserts true each physics step, so a false set by leaving one target is corrected
	/// while another still overlaps.
	/// </summary>
	void OnTriggerStay(Collider col)
	{
		if(col.gameObject.tag == "enemy"  || col.gameObject.tag == "Boss"  || col.gameObject.tag == "props")
		{
			GameObject.FindWithTag("player").GetComponent<shoot>().AtHitTest=true;
		}else if(col.gameObject.tag == null)
		{
			GameObject.FindWithTag("player").GetComponent<shoot>().AtHitTest=false;
		}
		
		
	}
}
