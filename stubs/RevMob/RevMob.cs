// Stand-in for the RevMob ad service: a session that records its testing mode; this is no device, so no ad is shown.
using System.Collections.Generic;
using UnityEngine;

public class RevMob
{
	public enum Test { DISABLED, WITH_ADS, WITHOUT_ADS }

	public Test testingMode = Test.DISABLED;

	public static RevMob Start(Dictionary<string, string> appIds, string gameObjectName)
	{
		return new RevMob();
	}
	public void SetTestingMode(Test mode) { testingMode = mode; }
	public bool IsDevice() { return false; }
	public void ShowFullscreen() { Debug.Log("[RevMob] no ad: not a device"); }
}
