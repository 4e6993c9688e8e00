using UnityEngine;

public class loseText : MonoBehaviour {
	public UILabel money;
	public UILabel score;
	public UILabel kill;
		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {

		// Refreshed every frame; money always shows 0, the rest come from PlayerPrefs.
		money.text = "0";
		score.text = PlayerPrefs.GetInt("scoreState").ToString();
		kill.text = PlayerPrefs.GetInt("killState").ToString();
		
		
		}
}
