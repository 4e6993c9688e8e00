/*
 * Pages through tutorial screens: Update shows only UIAll[page], hides the back button on page 0
 * and the next button on page 4, while next and back change page and the close methods leave for
 * another scene.
 */
using UnityEngine;

public class TutorSc : MonoBehaviour {
	public GameObject[] UIAll;
	/// <summary>
	/// Valid values are 0 to 4; next and back do not clamp, and a value outside that range matches
	/// no branch, so whatever was last shown stays on screen.
	/// </summary>
	public int page;
	public GameObject pageNext;
public GameObject pageBack;
	
	// Update is called once per frame
	void Update () {
		if(page == 0)
		{
			// UIAll needs at least five entries.
			UIAll[0].SetActiveRecursively(true);
					UIAll[1].SetActiveRecursively(false);
					UIAll[2].SetActiveRecursively(false);UIAll[3].SetActiveRecursively(false);
					UIAll[4].SetActiveRecursively(false);
			pageNext.SetActiveRecursively(true);
			pageBack.SetActiveRecursively(false);
		}else if(page == 1)
		{
			UIAll[0].SetActiveRecursively(false);
					UIAll[1].SetActiveRecursively(true);
					UIAll[2].SetActiveRecursively(false);UIAll[3].SetActiveRecursively(false);
					UIAll[4].SetActiveRecursively(false);
			pageNext.SetActiveRecursively(true);
			pageBack.SetActiveRecursively(true);
		}else if(page == 2)
		{
			UIAll[0].SetActiveRecursively(false);
					UIAll[1].SetActiveRecursively(false);
					UIAll[2].SetActiveRecursively(true);UIAll[3].SetActiveRecursively(false);
					UIAll[4].SetActiveRecursively(false);
			pageNext.SetActiveRecursively(true);
			pageBack.SetActiveRecursively(true);
		}else if(page == 3)
		{
			UIAll[0].SetActiveRecursively(false);
					UIAll[1].SetActiveRecursively(false);
					UIAll[2].SetActiveRecursively(false);UIAll[3].SetActiveRecursively(true);
					UIAll[4].SetActiveRecursively(false);
			pageNext.SetActiveRecursively(true);
			pageBack.SetActiveRecursively(true);
		}else if(page == 4)
		{
			UIAll[0].SetActiveRecursively(false);
					UIAll[1].SetActiveRecursively(false);
					UIAll[2].SetActiveRecursively(false);UIAll[3].SetActiveRecursively(false);
					UIAll[4].SetActiveRecursively(true);
			pageNext.SetActiveRecursively(false);
			pageBack.SetActiveRecursively(true);
		}
		
	}
	
	void next()
	{
		page+=1;
	}
	
	void back()
	{
		page-=1;
	}
	
	/// <summary>
	/// close returns to the title scene and close2 to the map scene.
	/// </summary>
	void close()
	{
		Application.LoadLevel("title");
	}
	
	void close2()
	{
		Application.LoadLevel("map");
	}
}
